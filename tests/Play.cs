using System;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, one clock and one profile for the run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part for the tests: levels built in code, triggers sent to the car, frames and clicks.
static class Play
{
    public const float Frame = 0.25f;

    // The menus that the end screens load; a test of a menu registers it again with its objects.
    static Play()
    {
        Host.AddLevel("Level Select Menu", () => { });
        Host.AddLevel("Main Menu", () => { });
    }

    // Registers the level, loads it through the level manager and runs its first frame.
    public static void Level(string name, Action build)
    {
        Time.timeScale = 1;
        Host.AddLevel(name, build);
        MadLevel.LoadLevelByName(name);
        Host.Frame(Frame);
    }

    // Adds a component of the given type with blank art.
    public static void Add(GameObject obj, Type type)
    {
        var add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type);
        Host.Placeholders((Component)add.Invoke(obj, null));
    }

    // A car carrying the referee and an audio source.
    public static GameObject Car(Type referee)
    {
        var car = new GameObject("Car");
        car.AddComponent<AudioSource>();
        Add(car, referee);
        return car;
    }

    public static void Enter(GameObject car, string bay)
    {
        car.SendMessage("OnTriggerEnter", Bay(bay));
        Host.Frame(Frame);
    }

    public static void Leave(GameObject car, string bay)
    {
        car.SendMessage("OnTriggerExit", Bay(bay));
        Host.Frame(Frame);
    }

    // Enters and leaves each bay of the route in turn.
    public static void Drive(GameObject car, params string[] bays)
    {
        foreach (var bay in bays)
        {
            Enter(car, bay);
            Leave(car, bay);
        }
    }

    static Collider Bay(string name)
    {
        var bay = GameObject.Find(name) ?? new GameObject(name);
        return bay.GetComponent<Collider>() ?? bay.AddComponent<Collider>();
    }

    // Runs a frame with a click at the centre of the rect.
    public static void Click(float x, float y, float width, float height)
    {
        Host.Frame(Frame, new Rect(x, y, width, height).center);
    }

    public static void Wait(float seconds, float dt = Frame)
    {
        for (var t = 0f; t < seconds; t += dt) Host.Frame(dt);
    }

    // The object is still there after the wait, and gone one frame later.
    public static void GoneAfter(float seconds, string name)
    {
        Wait(seconds);
        Assert.NotNull(GameObject.Find(name));
        Host.Frame(Frame);
        Assert.Null(GameObject.Find(name));
    }

    public static bool Shows(string art)
    {
        return GUI.drawn.Any(t => t != null && t.name == art);
    }

    public static int Count(string art)
    {
        return GUI.drawn.Count(t => t != null && t.name == art);
    }

    public static int Played(GameObject obj, string clip)
    {
        return obj.GetComponent<AudioSource>().played.Count(c => c.name == clip);
    }

    public static string[] Stars(string level)
    {
        return new[] { "star_1", "star_2", "star_3" }.Where(s => MadLevelProfile.GetLevelBoolean(level, s)).ToArray();
    }
}
