// The start: plays the host's part that the engine's scenes would, through the game's own classes
// on the stand-ins, from the main menu through Level 1, and prints what the game did.
using System;
using System.Linq;
using MadLevelManager;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Frame time in seconds; at time scale 1, the 50 frames of held gas below add up to exactly 1
    /// s.
    /// </summary>
    const float Dt = 0.02f;
    /// <summary>
    /// Set by BuildLevel1 when Level 1 loads and read afterwards by Main and Trigger; null before
    /// that.
    /// </summary>
    static GameObject car;

    static void Main()
    {
        Host.AddLevel("Main Menu", () =>
        {
            var menu = new GameObject("Menu");
            Host.Placeholders(menu.AddComponent<mainmenu>());
            menu.AddComponent<AdmobBanner>();
        });
        Host.AddLevel("Level Select Menu", () => { }); // the level manager's own screen
        Host.AddLevel("Level 1", BuildLevel1);

        // Builders run only on load, so the menu's objects exist from here on and their Awake has
        // already run.
        MadLevel.LoadLevelByName("Main Menu");
        // A frame with no click, so Start and a first OnGUI pass run before the click frame.
        Host.Frame(Dt);
        // Clicks the centre of this rect: Screen.width / 3 is integer division, 426, so the point
        // is (639, 600) on the 1280 by 720 screen.
        Host.Frame(Dt, new Rect(Screen.width / 3, Screen.height / 1.5f, Screen.width / 3, Screen.height / 3).center);
        Console.WriteLine("Start clicked: \"" + Application.loadedLevelName + "\" loaded");

        // Loading removes the menu's objects and calls BuildLevel1, which is what sets car.
        MadLevel.LoadLevelByName("Level 1"); // picked as the level select screen does
        // (1175, 95) is the centre of the Gas_Pedal inset that BuildLevel1 makes, 1100 to 1250
        // across and 20 to 170 up.
        var gas = new Touch { phase = TouchPhase.Stationary, position = new Vector2(1175, 95) };
        for (var i = 0; i < 50; i++) Host.Frame(Dt, null, gas);
        Console.WriteLine("Gas held for 1 s: rear motor torque " + car.GetComponent<main>().BackLeftWhell.motorTorque
            + ", timer shows " + GameObject.Find("Timer").GetComponent<GUIText>().text);
        // Touch is a struct, so this change reaches only the copy passed on the next frame: the
        // same spot, now released.
        gas.phase = TouchPhase.Ended;
        Host.Frame(Dt, null, gas);

        // Each bay is entered and then left, with a frame after each message, b8 before a6;
        // LastPark is only entered.
        foreach (var bay in new[] { "parkingareab8", "parkingareaa6" })
        {
            Trigger("OnTriggerEnter", bay);
            Trigger("OnTriggerExit", bay);
        }
        Trigger("OnTriggerEnter", "LastPark");

        // The referee's textures are placeholders, so they are matched by reference; GUI.drawn
        // holds only the OnGUI pass of the frame after LastPark.
        var referee = car.GetComponent<Correctlevel1>();
        Console.WriteLine("Marks: " + GUI.drawn.Count(t => t == referee.textureToDisplay) + " ticks, "
            + GUI.drawn.Count(t => t == referee.uncorrect2) + " crosses");
        // Clip names are the field names that Host.Placeholders gave them.
        Console.WriteLine("Sounds: " + string.Join(", ", car.GetComponent<AudioSource>().played.Select(c => c.name)));
        Console.WriteLine("Win screen shown: " + GUI.drawn.Contains(referee.succesP) + ", time scale " + Time.timeScale);
        var stars = new[] { "star_1", "star_2", "star_3" }.Where(s => MadLevelProfile.GetLevelBoolean("Level 1", s));
        Console.WriteLine("Saved for \"Level 1\": " + string.Join(", ", stars) + ", completed " + MadLevelProfile.IsCompleted("Level 1"));

        // The centre of this rect is about (966, 447).
        Host.Frame(Dt, new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3).center);
        Console.WriteLine("Next clicked: \"" + Application.loadedLevelName + "\" loaded");
    }

    /// <summary>
    /// Sends the message to every component of the car, with the bay's Collider for methods that
    /// take one argument, then runs a frame; the bay must exist in the current scene, or
    /// GetComponent is called on null.
    /// </summary>
    static void Trigger(string message, string bay)
    {
        car.SendMessage(message, GameObject.Find(bay).GetComponent<Collider>());
        Host.Frame(Dt);
    }

    static void BuildLevel1()
    {
        // Insets in screen pixels: gas spans 1100 to 1250 and brake 900 to 1050 across, both 20 to
        // 170 up.
        new GameObject("Gas_Pedal").AddComponent<GUITexture>().pixelInset = new Rect(1100, 20, 150, 150);
        new GameObject("Brake_Pedal").AddComponent<GUITexture>().pixelInset = new Rect(900, 20, 150, 150);
        foreach (var bay in new[] { "parkingareab8", "parkingareaa6", "LastPark" })
            new GameObject(bay).AddComponent<Collider>();
        var timer = new GameObject("Timer");
        timer.AddComponent<GUIText>();
        Host.Placeholders(timer.AddComponent<d>());

        car = new GameObject("Car");
        // AudioSource and Rigidbody are added before the scripts, so both exist when each script's
        // Awake runs.
        car.AddComponent<AudioSource>();
        car.AddComponent<Rigidbody>();
        Host.Placeholders(car.AddComponent<Correctlevel1>());
        // The order FL, FR, RL, RR fixes the indexes used below.
        var wheels = new[] { "FL", "FR", "RL", "RR" }.Select(n => new GameObject("Wheel_" + n).AddComponent<WheelCollider>()).ToArray();
        // The wheels are set after Awake has run but before the first frame's Start.
        var drive = Host.Placeholders(car.AddComponent<main>());
        drive.FrontLeftWhell = wheels[0]; drive.FrontRightWhell = wheels[1];
        drive.BackLeftWhell = wheels[2]; drive.BackRightWhell = wheels[3];
        drive.whellFLTrans = wheels[0].transform; drive.whellFRTrans = wheels[1].transform;
        drive.whellRLTrans = wheels[2].transform; drive.whellRRTrans = wheels[3].transform;
        var steering = Host.Placeholders(car.AddComponent<wheelrotation>());
        steering.FrontLeftWhell = wheels[0]; steering.FrontRightWhell = wheels[1];
        steering.whellFLTrans = wheels[0].transform; steering.whellFRTrans = wheels[1].transform;
        Host.Placeholders(car.AddComponent<Change>());
    }
}
