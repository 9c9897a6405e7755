using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlTests
{
    /// <summary>
    /// Centres of the pedal insets that Car makes: 1100 + 75 and 900 + 75 across, 20 + 75 up.
    /// </summary>
    static readonly Vector2 Gas = new Vector2(1175, 95);
    static readonly Vector2 Brake = new Vector2(975, 95);

    static Touch Finger(TouchPhase phase, Vector2 position)
    {
        return new Touch { phase = phase, position = position };
    }

    /// <summary>
    /// Each frame gets a fresh stationary touch at the same spot.
    /// </summary>
    static void Hold(Vector2 position, int frames = 1)
    {
        for (var i = 0; i < frames; i++) Host.Frame(Play.Frame, null, Finger(TouchPhase.Stationary, position));
    }

    /// <summary>
    /// Returned in the order FL, FR, RL, RR; callers index on it.
    /// </summary>
    static WheelCollider[] Wheels()
    {
        return new[] { "FL", "FR", "RL", "RR" }.Select(n => new GameObject("Wheel_" + n).AddComponent<WheelCollider>()).ToArray();
    }

    static main Car()
    {
        new GameObject("Gas_Pedal").AddComponent<GUITexture>().pixelInset = new Rect(1100, 20, 150, 150);
        new GameObject("Brake_Pedal").AddComponent<GUITexture>().pixelInset = new Rect(900, 20, 150, 150);
        var car = new GameObject("Car");
        car.AddComponent<Rigidbody>();
        var wheels = Wheels();
        var drive = Host.Placeholders(car.AddComponent<main>());
        drive.FrontLeftWhell = wheels[0];
        drive.FrontRightWhell = wheels[1];
        drive.BackLeftWhell = wheels[2];
        drive.BackRightWhell = wheels[3];
        drive.whellFLTrans = wheels[0].transform;
        drive.whellFRTrans = wheels[1].transform;
        drive.whellRLTrans = wheels[2].transform;
        drive.whellRRTrans = wheels[3].transform;
        return drive;
    }

    static void ClickReverse()
    {
        // On the 1280 by 720 screen this rect starts at about (1103, 360) and is 320 by 90;
        // Screen.height / 2 is integer division.
        Play.Click(Screen.width / 1.16f, Screen.height / 2, Screen.width / 4, Screen.height / 8);
    }

    [Fact]
    public void Pedals_drive_and_brake_the_rear_wheels()
    {
        main drive = null;
        Play.Level("Pedals", () => drive = Car());
        Assert.Same(GameObject.Find("Gas_Pedal").guiTexture, drive.gasButton);
        Assert.Same(GameObject.Find("Brake_Pedal").guiTexture, drive.brakeButton);
        Assert.Equal(-0.65f, drive.rigidbody.centerOfMass.y);
        Assert.True(Play.Shows("Geri4"));

        Hold(Gas);
        // Before the reverse click, gas gives -800 on both rear wheels; after it, +800.
        Assert.Equal((-800f, -800f), (drive.BackLeftWhell.motorTorque, drive.BackRightWhell.motorTorque));
        ClickReverse();
        Host.Frame(Play.Frame);
        Assert.True(Play.Shows("Geri3"));
        Hold(Gas);
        Assert.Equal((800f, 800f), (drive.BackLeftWhell.motorTorque, drive.BackRightWhell.motorTorque));
        // Lifting the finger (Ended) returns the torque to 0, and the brake below does the same.
        Host.Frame(Play.Frame, null, Finger(TouchPhase.Ended, Gas));
        Assert.Equal((0f, 0f), (drive.BackLeftWhell.motorTorque, drive.BackRightWhell.motorTorque));

        Hold(Brake);
        Assert.Equal((50f, 50f), (drive.BackLeftWhell.brakeTorque, drive.BackRightWhell.brakeTorque));
        Host.Frame(Play.Frame, null, Finger(TouchPhase.Ended, Brake));
        Assert.Equal((0f, 0f), (drive.BackLeftWhell.brakeTorque, drive.BackRightWhell.brakeTorque));

        // With rpm 60 and 120, one frame turns RL by 90 and RR by 180 degrees about x, which is
        // 1.5 degrees per rpm at Play.Frame, and FR turns as RR does. All wheels start at 0, so
        // RR's start value serves for the others.
        drive.BackLeftWhell.rpm = 60;
        drive.BackRightWhell.rpm = 120;
        var before = drive.whellRRTrans.localEulerAngles.x;
        Host.Frame(Play.Frame);
        Assert.Equal(180, drive.whellRRTrans.localEulerAngles.x - before);
        Assert.Equal(180, drive.whellFRTrans.localEulerAngles.x - before);
        Assert.Equal(90, drive.whellRLTrans.localEulerAngles.x - before);
    }

    // The limit is on the squared speed: 250 forward, 110 with reverse on.
    [Fact]
    public void Gas_gives_no_torque_above_the_speed_limit()
    {
        main drive = null;
        Play.Level("Speed limit", () => drive = Car());
        // 16 squared is 256, over 250, so there is no torque; 15 squared, 225, is under it.
        drive.rigidbody.velocity = new Vector3(16, 0, 0);
        Hold(Gas, 2);
        Assert.Equal(0, drive.BackLeftWhell.motorTorque);
        drive.rigidbody.velocity = new Vector3(15, 0, 0);
        Hold(Gas, 2);
        Assert.Equal(-800, drive.BackLeftWhell.motorTorque);

        ClickReverse();
        // With reverse on, 11 squared (121) is over 110 and 10 squared (100) is under.
        drive.rigidbody.velocity = new Vector3(11, 0, 0);
        Hold(Gas, 2);
        Assert.Equal(0, drive.BackRightWhell.motorTorque);
        drive.rigidbody.velocity = new Vector3(10, 0, 0);
        Hold(Gas, 2);
        Assert.Equal(800, drive.BackRightWhell.motorTorque);
    }

    [Fact]
    public void Turn_buttons_steer_the_front_wheels()
    {
        LeftandRight steering = null;
        Play.Level("Turn buttons", () =>
        {
            // The touches at (95, 95) and (275, 95) below are the centres of these two insets.
            new GameObject("Left_Turn_Button").AddComponent<GUITexture>().pixelInset = new Rect(20, 20, 150, 150);
            new GameObject("Right_Turn_Button").AddComponent<GUITexture>().pixelInset = new Rect(200, 20, 150, 150);
            var wheels = Wheels();
            steering = new GameObject("Car").AddComponent<LeftandRight>();
            steering.FrontLeftWhell = wheels[0];
            steering.FrontRightWhell = wheels[1];
            steering.whellFLTrans = wheels[0].transform;
            steering.whellFRTrans = wheels[1].transform;
        });
        // A Began touch on the left button sets both steer angles and the wheel transform's y to
        // -30; the right button gives +30, and lifting gives 0.
        Host.Frame(Play.Frame, null, Finger(TouchPhase.Began, new Vector2(95, 95)));
        Assert.Equal(-30, steering.FrontLeftWhell.steerAngle);
        Assert.Equal(-30, steering.FrontRightWhell.steerAngle);
        Assert.Equal(-30, steering.whellFLTrans.localEulerAngles.y);
        Host.Frame(Play.Frame, null, Finger(TouchPhase.Began, new Vector2(275, 95)));
        Assert.Equal(30, steering.FrontLeftWhell.steerAngle);
        Assert.Equal(30, steering.whellFRTrans.localEulerAngles.y);
        Host.Frame(Play.Frame, null, Finger(TouchPhase.Ended, new Vector2(275, 95)));
        Assert.Equal(0, steering.FrontRightWhell.steerAngle);
        Assert.Equal(0, steering.whellFLTrans.localEulerAngles.y);
    }

    static wheelrotation Wheel()
    {
        wheelrotation steering = null;
        Play.Level("Steering wheel", () =>
        {
            var wheels = Wheels();
            steering = Host.Placeholders(new GameObject("Car").AddComponent<wheelrotation>());
            steering.FrontLeftWhell = wheels[0];
            steering.FrontRightWhell = wheels[1];
            steering.whellFLTrans = wheels[0].transform;
            steering.whellFRTrans = wheels[1].transform;
        });
        return steering;
    }

    // A finger around the drawn wheel's centre (touch y grows upward), at degrees clockwise from up.
    static Touch OnCircle(TouchPhase phase, double degrees)
    {
        // side is 426 by integer division, so the centre is (142 + 213, 720 - 240 - 213) = (355,
        // 267).
        var side = Screen.width / 3;
        var centre = new Vector2(Screen.width / 9 + side / 2f, Screen.height - Screen.height / 3 - side / 2f);
        var r = degrees * Math.PI / 180;
        // Sine for x and cosine for y put 0 degrees straight up, with angles growing clockwise.
        return Finger(phase, new Vector2(centre.x + 150 * (float)Math.Sin(r), centre.y + 150 * (float)Math.Cos(r)));
    }

    [Fact]
    public void Steering_wheel_turns_the_front_wheels_by_a_sixth_and_returns()
    {
        var steering = Wheel();
        // From 45 to 90 is a 45-degree turn; a sixth of it is 7.5 degrees of steer, and 120 gives
        // 75 / 6 = 12.5.
        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Began, 45));
        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Moved, 90));
        Assert.Equal(7.5f, steering.FrontLeftWhell.steerAngle, 3);
        Assert.Equal(7.5f, steering.FrontRightWhell.steerAngle, 3);
        Assert.Equal(7.5f, steering.whellFLTrans.localEulerAngles.y, 3);
        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Moved, 120));
        Assert.Equal(12.5f, steering.FrontLeftWhell.steerAngle, 3);

        // After the release frame and 0.1 s more the steer is 35/6, a wheel turn of 35 down from
        // 75; one more second brings it to 0.
        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Ended, 120));
        Host.Frame(0.1f);
        Assert.Equal(35f / 6, steering.FrontLeftWhell.steerAngle, 3);
        Play.Wait(1);
        Assert.Equal(0, steering.FrontLeftWhell.steerAngle);
    }

    [Fact]
    public void Steering_wheel_stops_at_540_either_way()
    {
        var steering = Wheel();
        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Began, 45));
        // 36 steps of 30 degrees, 1080 in all, would be three turns; the stop at 540 leaves 540 /
        // 6 = 90 of steer.
        for (var a = 75; a <= 45 + 3 * 360; a += 30) Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Moved, a));
        Assert.Equal(90, steering.FrontLeftWhell.steerAngle, 3);
        // 72 steps of -30, -2160 in all, go from the +540 stop past -540, where it holds, giving
        // -90 of steer.
        for (var a = 15; a >= 45 - 6 * 360; a -= 30) Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Moved, a));
        Assert.Equal(-90, steering.FrontRightWhell.steerAngle, 3);

        Host.Frame(Play.Frame, null, OnCircle(TouchPhase.Ended, 45));
        Host.Frame(Play.Frame);
        // Two frames after the release, the wheel has come back from -540 to -440.
        Assert.Equal(-440f / 6, steering.FrontLeftWhell.steerAngle, 3);
    }
}
