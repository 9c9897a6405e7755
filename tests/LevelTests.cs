/*
 * Each xUnit test builds a level in code with Play.Level, using a car that carries a referee
 * component, and then sends trigger enter and leave messages for named bays. The tests then check
 * the drawn art, the clips played on the car, Time.timeScale, the stars stored in MadLevelProfile
 * and the level that an end-screen button loads. The scene, clock and profile are shared across
 * the run. Play.Level sets timeScale back to 1, and some tests give the level a new name so stars
 * saved by an earlier test do not carry over.
 */
using System;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using Xunit;

public class LevelTests
{
    static void ClickNext()
    {
        // Play.Click clicks the centre of this rect, which is the button on the win screen that
        // leads to Level Select Menu.
        Play.Click(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3);
    }

    /// <summary>
    /// Each row holds a referee type, a level name and a route of space-separated bay suffixes.
    /// Each suffix gets "parkingarea" in front of it to form the bay's object name, so "b8 a6"
    /// becomes parkingareab8 and then parkingareaa6.
    /// </summary>
    public static readonly TheoryData<Type, string, string> Routes = new TheoryData<Type, string, string>
    {
        { typeof(Correctlevel1), "Level 1", "b8 a6" },
        { typeof(Correctlevel2), "Level 2", "a3 b7 a5" },
        { typeof(Correctlevel3), "Level 3", "b6 b2 a9" },
        { typeof(Correctlevel4), "Level 4", "a6 a2 b3" },
        { typeof(Correctlevel5), "Level 5", "a4 a7 b4 a2" },
        { typeof(Correctlevel6), "Level 6", "b7 a3 a8 b3" },
        { typeof(Correctlevel7), "Level 7", "b3 b8 a1 a9" },
        { typeof(Correctlevel8), "Level 8", "b6 a1 a4 b3" },
        { typeof(Correctlevel9), "Level 9", "b1 a6 b6 a9 b4" },
        { typeof(Correctlevel10), "Level 10", "b9 b6 b7 b2 b3" },
        { typeof(Corretlevel11), "Level 11", "a7 a1 b7 b4 a4" },
    };

    [Theory, MemberData(nameof(Routes))]
    public void Each_level_is_won_by_its_route_with_three_stars(Type referee, string level, string route)
    {
        GameObject car = null;
        // The lambda captures car, so the object made by the level's build action can be reached
        // after Play.Level returns.
        Play.Level(level, () => car = Play.Car(referee));
        var bays = route.Split(' ').Select(b => "parkingarea" + b).ToArray();
        for (var i = 0; i < bays.Length; i++)
        {
            Play.Enter(car, bays[i]);
            // Ticks stay on screen, so the count after the i-th correct entry is i + 1. For "b8
            // a6" the count is 1 after b8 and 2 after a6.
            Assert.Equal(i + 1, Play.Count("textureToDisplay"));
            // The car leaves each bay before it enters the next one, as a real drive would.
            Play.Leave(car, bays[i]);
        }
        Assert.Equal(bays.Length, Play.Played(car, "correctsound"));
        Assert.False(Play.Shows("uncorrect2"));

        Play.Enter(car, "LastPark");
        // Wait(1) runs four frames of 0.25 s before the success screen and the win clip are
        // checked.
        Play.Wait(1);
        Assert.True(Play.Shows("succesP"));
        Assert.Equal(1, Play.Played(car, "win"));
        Assert.Equal(0, Time.timeScale);
        // A route driven with no mistake stores all three stars for the level.
        Assert.Equal(new[] { "star_1", "star_2", "star_3" }, Play.Stars(level));
        Assert.True(MadLevelProfile.IsCompleted(level));

        ClickNext();
        // This menu is registered with an empty build by Play's static constructor.
        Assert.Equal("Level Select Menu", MadLevel.currentLevelName);
    }

    // Leaving a route bay entered in its turn arms no mistake: one wrong entry is one cross.
    [Theory, MemberData(nameof(Routes))]
    public void One_wrong_entry_after_the_route_is_one_cross(Type referee, string level, string route)
    {
        GameObject car = null;
        // The level name gets a suffix so that the three stars saved by the other theory for the
        // same level cannot hide a lost star.
        Play.Level(level + " with a mistake", () => car = Play.Car(referee));
        Play.Drive(car, route.Split(' ').Select(b => "parkingarea" + b).ToArray());
        // The bay b5 appears in no route, so entering it here is always wrong.
        Play.Enter(car, "parkingareab5");
        Assert.Equal(1, Play.Count("uncorrect2"));
        Assert.Equal(1, Play.Played(car, "uncorrectsound"));
        Play.Leave(car, "parkingareab5");
        Play.Enter(car, "LastPark");
        Assert.Equal(new[] { "star_1", "star_2" }, Play.Stars(level + " with a mistake"));
    }

    // An early route bay is a mistake; a mistake counts again only after the car has left a bay;
    // the third is game over, and Back loads the main menu.
    [Fact]
    public void Third_mistake_after_leaving_bays_is_game_over()
    {
        GameObject car = null;
        // Level 10's route starts at b9, so entering b6 first is an early route bay.
        Play.Level("Mistakes", () => car = Play.Car(typeof(Correctlevel10)));
        Play.Enter(car, "parkingareab6");
        Assert.Equal(1, Play.Count("uncorrect2"));
        // The car has not left b6, so this wrong entry adds no second cross.
        Play.Enter(car, "parkingareaa1");
        Assert.Equal(1, Play.Count("uncorrect2"));
        Play.Leave(car, "parkingareaa1");
        // The car left a1 first, so this entry counts as the second cross.
        Play.Enter(car, "parkingareaa2");
        Assert.Equal(2, Play.Count("uncorrect2"));
        Assert.False(Play.Shows("GameOver"));
        Play.Leave(car, "parkingareaa2");
        Play.Enter(car, "parkingareaa3");
        Play.Wait(1);
        Assert.Equal(3, Play.Count("uncorrect2"));
        Assert.Equal(3, Play.Played(car, "uncorrectsound"));
        Assert.Equal(1, Play.Played(car, "Lose"));
        Assert.True(Play.Shows("GameOver"));
        Assert.Equal(0, Time.timeScale);

        // The Back button on the game-over screen loads Main Menu.
        Play.Click(Screen.width / 3.6f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4);
        Assert.Equal("Main Menu", MadLevel.currentLevelName);
    }

    [Fact]
    public void Tutorial_ticks_a3_and_b7_then_LastPark_wins()
    {
        GameObject car = null;
        Play.Level("Tutorial", () => car = Play.Car(typeof(CorrectTutorial)));
        // The tutorial route is a3 then b7, giving two ticks and two correct clips.
        Play.Drive(car, "parkingareaa3", "parkingareab7");
        Assert.Equal(2, Play.Count("textureToDisplay"));
        Assert.Equal(2, Play.Played(car, "correctsound"));
        Play.Enter(car, "LastPark");
        Play.Wait(1);
        Assert.True(Play.Shows("succesP"));
        Assert.Equal(1, Play.Played(car, "win"));
        Assert.Equal(new[] { "star_1", "star_2", "star_3" }, Play.Stars("Tutorial"));
        Assert.True(MadLevelProfile.IsCompleted("Tutorial"));

        Play.Click(Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4);
        Assert.Equal("Level Select Menu", MadLevel.currentLevelName);
    }

    /// <summary>
    /// Neither a1 nor a2 is on Level 1's route (b8 a6). Drive leaves each wrong bay, so every one
    /// counts: one mistake keeps two stars, two keep one, and the level is still completed.
    /// </summary>
    [Theory]
    [InlineData("One mistake", "a1", new[] { "star_1", "star_2" })]
    [InlineData("Two mistakes", "a1 a2", new[] { "star_1" })]
    public void Mistakes_cost_stars_but_not_completion(string level, string wrong, string[] stars)
    {
        GameObject car = null;
        Play.Level(level, () => car = Play.Car(typeof(Correctlevel1)));
        Play.Drive(car, wrong.Split(' ').Select(b => "parkingarea" + b).ToArray());
        Play.Drive(car, "parkingareab8", "parkingareaa6");
        Play.Enter(car, "LastPark");
        Assert.True(Play.Shows("succesP"));
        Assert.Equal(stars, Play.Stars(level));
        Assert.True(MadLevelProfile.IsCompleted(level));
    }

    // Again on the win screen reloads the level: a new referee and timer, time running again.
    [Fact]
    public void Again_reloads_the_level_afresh()
    {
        GameObject car = null;
        Play.Level("Again", () =>
        {
            car = Play.Car(typeof(Correctlevel1));
            // A Timer object is added so the test can check that the reloaded level starts its
            // clock over.
            new GameObject("Timer").AddComponent<GUIText>().gameObject.AddComponent<d>();
        });
        // Ten seconds pass before the win, so a timer carried over would not read the fresh value
        // checked at the end.
        Play.Wait(10);
        Play.Drive(car, "parkingareab8", "parkingareaa6");
        Play.Enter(car, "LastPark");
        // Reloading runs the build lambda again, which assigns a new car; won keeps the first car
        // so the two can be compared.
        var won = car;

        // This rect sits at the same top-left corner as the Next button in the tutorial test but
        // is smaller, so its centre falls on the Again button.
        Play.Click(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5, Screen.height / 5);
        Play.Wait(1);
        Assert.Equal("Again", MadLevel.currentLevelName);
        Assert.NotSame(won, car);
        // Time was frozen at the win, so 1 here shows it runs again after the reload.
        Assert.Equal(1, Time.timeScale);
        Assert.False(Play.Shows("succesP"));
        Assert.Equal(0, Play.Count("textureToDisplay"));
        Assert.Equal("2:59", GameObject.Find("Timer").GetComponent<GUIText>().text);
    }
}
