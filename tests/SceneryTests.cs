/*
 * Tests build small levels of scenery objects and advance the shared clock in 0.25 s frames. They
 * check when objects crash, move, swap textures, blink or get destroyed. Play.GoneAfter pins a
 * removal to one frame: the object must still exist after the wait and be gone one frame later.
 * Later waits in a test continue on the same clock, so each removal time counts from the level
 * load rather than from the call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests
{
    /// <summary>
    /// A named object with a Renderer, so tests can read its position, material texture and enabled
    /// flag.
    /// </summary>
    static GameObject Sign(string name)
    {
        var sign = new GameObject(name);
        sign.AddComponent<Renderer>();
        return sign;
    }

    [Fact]
    public void Barrel_crashes_under_the_passing_car_and_goes_after_it_leaves()
    {
        GameObject barrel = null, passing = null, other = null;
        Play.Level("Barrel", () =>
        {
            barrel = new GameObject("Barrel");
            barrel.AddComponent<AudioSource>();
            Host.Placeholders(barrel.AddComponent<Bidonacarpma>());
            passing = new GameObject("Model_Cars_Passied");
            other = new GameObject("Car");
        });
        // A collision with an object named "Car" plays no sound and leaves the barrel in place
        // after four seconds.
        barrel.SendMessage("OnCollisionEnter", new Collision(other));
        barrel.SendMessage("OnCollisionExit", new Collision(other));
        Play.Wait(4);
        Assert.Equal(0, Play.Played(barrel, "bidonsesi"));
        Assert.Same(barrel, GameObject.Find("Barrel"));

        barrel.SendMessage("OnCollisionEnter", new Collision(passing));
        Assert.Equal(1, Play.Played(barrel, "bidonsesi"));
        barrel.SendMessage("OnCollisionExit", new Collision(passing));
        // Wait(2.75f) runs 11 frames. The barrel must survive them and be gone on the next frame.
        Play.GoneAfter(2.75f, "Barrel");
    }

    [Fact]
    public void Boxes_go_after_8_s_and_Rotate2_after_5_67_s()
    {
        Play.Level("Timed removal", () =>
        {
            var boxes = new GameObject("Boxes").AddComponent<Destroy>();
            boxes.box1 = new GameObject("Box1");
            boxes.box2 = new GameObject("Box2");
            boxes.box3 = new GameObject("Box3");
            new GameObject("Spinner").AddComponent<Rotate2>();
        });
        // The Spinner's check starts from the level load, so it is still present after 5.5 s of
        // waiting and gone one frame later.
        Play.GoneAfter(5.5f, "Spinner");
        // This wait continues after the Spinner check, so Box1's removal is timed on the same
        // clock.
        Play.GoneAfter(2, "Box1");
        Assert.Null(GameObject.Find("Box2"));
        Assert.Null(GameObject.Find("Box3"));
        // Only the three boxes are removed, and the object holding the component remains.
        Assert.NotNull(GameObject.Find("Boxes"));
    }

    [Fact]
    public void Signs_rise_stop_swap_their_texture_and_go()
    {
        GameObject light = null, mainLight = null, ground = null;
        Rigidbody parent = null;
        Play.Level("Signs", () =>
        {
            light = Sign("Light");
            Host.Placeholders(light.AddComponent<flashlight>());
            mainLight = Sign("Main light");
            Host.Placeholders(mainLight.AddComponent<flashlightmain>());
            ground = Sign("Ground");
            parent = new GameObject("Parent").AddComponent<Rigidbody>();
            // Host.Placeholders returns the component it was given, which is how parentRigidbody
            // can be set on the same line.
            Host.Placeholders(ground.AddComponent<ground>()).parentRigidbody = parent;
        });
        Play.Wait(2.5f);
        // After 2.5 s the ground sign has stopped at y 8.25 and swapped its texture, while the
        // light has not changed yet.
        Assert.Equal(8.25f, ground.transform.position.y);
        Assert.Equal("secondImage", ground.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Null(light.GetComponent<Renderer>().material.mainTexture);
        Assert.False(parent.useGravity);

        Play.Wait(1);
        // One second later both lights have risen to 10.5 and swapped their textures, while the
        // ground has not moved further.
        Assert.Equal(10.5f, light.transform.position.y);
        Assert.Equal(10.5f, mainLight.transform.position.y);
        Assert.Equal(8.25f, ground.transform.position.y);
        Assert.Equal("secondImage", light.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal("secondImage", mainLight.GetComponent<Renderer>().material.mainTexture.name);

        Play.Wait(2.25f);
        Assert.False(parent.useGravity);
        Host.Frame(Play.Frame);
        // Gravity on the parent turns on exactly one frame after the 2.25 s wait.
        Assert.True(parent.useGravity);
        Play.GoneAfter(1, "Light");
        Play.GoneAfter(3, "Ground");
        // Light goes a second later and Ground three seconds after that, but Main light is never
        // removed in this run.
        Assert.NotNull(GameObject.Find("Main light"));
    }

    /// <summary>
    /// Counts the adjacent pairs that differ. For example, [true, true, false, true] gives the
    /// pairs (t,t), (t,f) and (f,t), so the result is 2.
    /// </summary>
    static int Changes(List<bool> shown)
    {
        return shown.Zip(shown.Skip(1), (a, b) => a != b).Count(c => c);
    }

    [Fact]
    public void Markers_bob_slide_and_blink()
    {
        // The rate is set to -1 first so that 25 after the load can only come from a marker
        // component.
        Application.targetFrameRate = -1;
        GameObject arrow = null, sequence = null, bumper = null, sign = null;
        Play.Level("Markers", () =>
        {
            arrow = Sign("Arrow");
            arrow.AddComponent<RotateMainOver>();
            sequence = Sign("Sequence");
            sequence.AddComponent<parkingSequence>();
            bumper = Sign("Bumper");
            bumper.AddComponent<parkingareabumple>();
            sign = Sign("Sign");
            sign.AddComponent<varyok>();
        });
        Assert.Equal(25, Application.targetFrameRate);
        var arrowY = new List<float>();
        var sequenceY = new List<float>();
        var bumperShown = new List<bool>();
        var signShown = new List<bool>();
        // 80 frames of 0.25 s sample 20 seconds of motion and visibility.
        for (var i = 0; i < 80; i++)
        {
            Host.Frame(Play.Frame);
            arrowY.Add(arrow.transform.position.y);
            sequenceY.Add(sequence.transform.position.y);
            bumperShown.Add(bumper.GetComponent<Renderer>().enabled);
            signShown.Add(sign.GetComponent<Renderer>().enabled);
        }
        Assert.Equal(3.75f, arrowY.Max());
        Assert.Equal(-0.75f, arrowY.Min());
        Assert.InRange(sequenceY.Max(), 0.2f, 0.206f);
        // Skip(40) looks only at the last ten seconds, where the sequence marker must come back to
        // about 0.
        Assert.InRange(sequenceY.Skip(40).Min(), -0.006f, 0.006f);
        Assert.Equal(12, bumper.transform.position.x, 3);
        // Ten or more visibility flips in 80 frames means the marker keeps blinking rather than
        // toggling once.
        Assert.True(Changes(bumperShown) >= 10);
        Assert.True(Changes(signShown) >= 10);
    }

    [Fact]
    public void Engine_sound_plays_again_once_it_has_ended()
    {
        GameObject car = null;
        Play.Level("Engine", () =>
        {
            car = new GameObject("Car");
            car.AddComponent<AudioSource>();
            Host.Placeholders(car.AddComponent<MainSound>());
        });
        Play.Wait(1);
        Assert.Equal(1, Play.Played(car, "EngineSound2"));
        // Setting isPlaying to false stands for the clip ending, so the next frame must start it
        // again.
        car.GetComponent<AudioSource>().isPlaying = false;
        Host.Frame(Play.Frame);
        Assert.Equal(2, Play.Played(car, "EngineSound2"));
    }
}
