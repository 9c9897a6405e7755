/*
 * Tests build one-off levels that hold a menu, an ad banner, the demo car or the in-level buttons,
 * and then check the effects. For the menus these are screen orientation and the level name after
 * a click. For the banner, the checks are the settings received by AdBannerObserver. For the demo
 * car they are its motion and its ticks and crosses. Time.timeScale is changed by hand before the
 * restart click so the button's effect on it can be seen.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Main_menu_turns_landscape_and_start_loads_level_select()
    {
        // Orientation is set to Unknown first so that LandscapeLeft afterwards can only come from
        // the menu.
        Screen.orientation = ScreenOrientation.Unknown;
        Play.Level("Main Menu", () => Host.Placeholders(new GameObject("Menu").AddComponent<mainmenu>()));
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.True(Play.Shows("start"));

        Play.Click(Screen.width / 3, Screen.height / 1.5f, Screen.width / 3, Screen.height / 3);
        Assert.Equal("Level Select Menu", MadLevel.currentLevelName);
    }

    [Fact]
    public void Ad_banner_hands_its_settings_to_the_plug_in()
    {
        Play.Level("Banner", () =>
        {
            var banner = new GameObject("Ads").AddComponent<AdmobBanner>();
            banner.publisherId = "unit-7";
            banner.testDevice = "device-3";
            banner.refreshRate = 45;
        });
        // Each value set on the banner must reach the observer's static fields unchanged.
        Assert.Equal("unit-7", AdBannerObserver.publisherId);
        Assert.Equal("device-3", AdBannerObserver.testDevice);
        Assert.Equal(45, AdBannerObserver.refreshRate);
    }

    [Fact]
    public void Menu_demo_car_drives_itself_and_ticks_its_route()
    {
        GameObject car = null;
        Play.Level("Demo", () =>
        {
            car = Play.Car(typeof(Correctanimation));
            car.AddComponent<AutoParkingCar>();
        });
        // After Play.Level's first frame and the 15 frames of Wait(3.75f), the car still has not
        // moved.
        Play.Wait(3.75f);
        Assert.Equal(0, car.transform.position.x);
        Host.Frame(Play.Frame);
        // Each further 0.25 s frame adds 0.5 to x.
        Assert.Equal(0.5f, car.transform.position.x);
        Host.Frame(Play.Frame);
        Assert.Equal(1f, car.transform.position.x);

        Play.Drive(car, "parkingareaa3", "parkingareaa7", "parkingareaa5", "parkingareaa9");
        Assert.Equal(4, Play.Count("textureToDisplay"));
        Assert.Equal(4, Play.Played(car, "correctsound"));
        // The success screen shows after the fourth tick without entering LastPark.
        Assert.True(Play.Shows("succesP"));
        // A wrong bay still draws a cross after the success screen.
        Play.Enter(car, "parkingareaa1");
        Assert.Equal(1, Play.Count("uncorrect2"));
    }

    // a7 before a3 is wrong too; each cross after the first needs the car to have left a bay.
    [Fact]
    public void Menu_demo_crosses_wrong_bays_up_to_game_over()
    {
        GameObject car = null;
        Play.Level("Demo crosses", () => car = Play.Car(typeof(Correctanimation)));
        Play.Enter(car, "parkingareaa7");
        // The car has not left a7, so a1 does not add a second cross.
        Play.Enter(car, "parkingareaa1");
        Assert.Equal(1, Play.Count("uncorrect2"));
        Play.Leave(car, "parkingareaa1");
        // Drive enters and leaves a2, then a4, so both count, which makes three crosses and game
        // over.
        Play.Drive(car, "parkingareaa2", "parkingareaa4");
        Assert.Equal(3, Play.Count("uncorrect2"));
        Assert.Equal(3, Play.Played(car, "uncorrectsound"));
        Assert.True(Play.Shows("GameOver"));
    }

    [Fact]
    public void In_level_buttons_restart_or_leave_the_level()
    {
        Play.Level("Buttons", () => Host.Placeholders(new GameObject("Buttons").AddComponent<Change>()));
        var first = GameObject.Find("Buttons");
        // Time is frozen first so that 1 after the click shows that restarting sets time running
        // again.
        Time.timeScale = 0;
        Play.Click(Screen.width / 1.12f, 0, Screen.width / 8, Screen.height / 8);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Buttons", MadLevel.currentLevelName);
        // A different Buttons object shows that the level's build ran again.
        Assert.NotSame(first, GameObject.Find("Buttons"));

        Play.Click(Screen.width / 1.3f, 0, Screen.width / 8, Screen.height / 8);
        Assert.Equal("Level Select Menu", MadLevel.currentLevelName);

        // The previous click left the level, so it is loaded again directly before the third
        // button is tried.
        MadLevel.LoadLevelByName("Buttons");
        Play.Click(Screen.width / 1.54f, 0, Screen.width / 8, Screen.height / 8);
        Assert.Equal("Main Menu", MadLevel.currentLevelName);
    }
}
