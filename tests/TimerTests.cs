/*
 * Each row pairs a timer component type with its start length in seconds. The theory checks the
 * text, its font size and offset, the red and white blinking near the end, game over with a frozen
 * clock, and the retry and Main Menu buttons.
 */
using System;
using MadLevelManager;
using UnityEngine;
using Xunit;

public class TimerTests
{
    [Theory]
    [InlineData(typeof(d), 180)]
    [InlineData(typeof(g), 80)]
    [InlineData(typeof(Countdown3), 110)]
    [InlineData(typeof(Countdown4), 140)]
    public void Timer_counts_down_blinks_and_ends_the_game(Type timer, float seconds)
    {
        GUIText text = null;
        Play.Level("Timer", () =>
        {
            var clock = new GameObject("Timer");
            text = clock.AddComponent<GUIText>();
            Play.Add(clock, timer);
        });
        // Play.Level's frame adds 0.25 s, so the elapsed time becomes seconds minus 65.5. For 180
        // that is 114.25 + 0.25 = 114.5 s, which leaves 65.5 s and reads "1:05".
        Host.Frame(seconds - Play.Frame - 65.5f);
        Assert.Equal("1:05", text.text);
        Assert.Equal(66, text.fontSize);
        Assert.Equal(new Vector2(20, 0), text.pixelOffset);
        Assert.Equal(Color.white, text.color);

        Host.Frame(36);
        Assert.Equal("0:29", text.text);
        // 36 s later 29.5 s remain, shown as "0:29", and the colour then alternates each frame.
        Assert.Equal(Color.red, text.color);
        Host.Frame(Play.Frame);
        Assert.Equal(Color.white, text.color);
        Host.Frame(Play.Frame);
        Assert.Equal(Color.red, text.color);
        Assert.False(Play.Shows("GameOver"));

        Host.Frame(28.75f);
        Assert.True(Play.Shows("GameOver"));
        Assert.Equal(0, Time.timeScale);
        var stopped = Time.timeSinceLevelLoad;
        Play.Wait(2);
        // With timeScale at 0, two seconds of frames must not move timeSinceLevelLoad.
        Assert.Equal(stopped, Time.timeSinceLevelLoad);

        Play.Click(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6);
        Host.Frame(Play.Frame);
        Assert.False(Play.Shows("GameOver"));
        // The retry click plus one frame restores the full length, so 180 reads "3:00".
        Assert.Equal(TimeSpan.FromSeconds(seconds).ToString(@"m\:ss"), text.text);

        Host.Frame(seconds);
        Play.Click(Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4);
        Assert.Equal("Main Menu", MadLevel.currentLevelName);
    }
}
