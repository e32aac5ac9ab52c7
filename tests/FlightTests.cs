using UnityEngine;
using Xunit;

public class FlightTests
{
    public static GameObject heli, lever, pause;

    // A flight level: helicopter at height h with its rotor, ground, lever, engine and pause buttons, rotor GUI, gauges (Step after adding more).
    public static GameObject Level(float h = 0.6f)
    {
        Scene.New();
        heli = Scene.Obj("player_Helicopter", new Vector3(0, h, 0), typeof(Rigidbody));
        heli.Add<helicopter_script>();
        heli.Child("main_Rotor").Add<Rotor_Destruction_Script>();
        Scene.Button("engine", 0.3f, 0.9f, typeof(engine_button));
        pause = Scene.Button("pause", 0.9f, 0.85f, typeof(Pause_script));
        heli.Child("Collider").Box(new Vector3(2, 1, 4));
        Scene.Obj("ground", new Vector3(0, -0.5f, 0)).Box(new Vector3(1000, 1, 1000));
        lever = Scene.Button("paka", 0.02f, 0);
        // The lever is 640 px tall, so a touch at height y sets the rotor to y / 640; for example
        // 320 gives 0.5.
        lever.guiTexture.pixelInset = new Rect(0, 0, 80, 640);
        lever.Add<paka>().guiSpeedElement = Scene.Obj("speed").transform;
        Scene.Obj("rotor").Add<GUI_rotor>();
        var bingo = UnityHost.Prefab(new GameObject("bingo", typeof(GUITexture)));
        bingo.AddComponent<bingo_fuel>();
        var gauges = Scene.Obj("gauges").Add<Dashboard_Gauges_Script>();
        gauges.player_gameobject = heli;
        gauges.bingo_prefab = bingo;
        return heli;
    }

    internal static void Lever(float y)
    {
        // The touch is at the lever's centre x; y is in pixels from the bottom.
        UnityHost.SetTouches(UnityHost.Touch(Scene.Centre(lever).x, y, TouchPhase.Moved));
        UnityHost.Step();
    }

    static void Hold(GameObject button, int frames)
    {
        Scene.Hold(button, frames);
        UnityHost.Step();
    }

    // The lever sets the rotor; above hover the helicopter climbs and the gauges show it.
    [Fact]
    public void CollectiveLeverSetsRotorAndClimbs()
    {
        Level();
        UnityHost.Step();
        Lever(320);
        UnityHost.Run(1);
        Assert.Equal(0.5f, helicopter_script.rotor_Velocity, 4);
        // The rpm gauge shows rotor x 100: 0.5 gives 50 and 448 / 640 = 0.7 gives 70.
        Assert.Equal(50, Dashboard_Gauges_Script.rpmInt);
        Assert.Equal(0, Dashboard_Gauges_Script.vyskaInt);
        Lever(448);
        UnityHost.Run(2);
        Assert.Equal(0.7f, GameObject.Find("speed").transform.position.y, 4);
        Assert.Equal(70, Dashboard_Gauges_Script.rpmInt);
        Assert.InRange(heli.transform.position.y, 4, 7);
        // The altitude gauge shows (height - 1) x 3.281, rounded; at 5 m that is 13.
        Assert.Equal(Mathf.Round((heli.transform.position.y - 1) * 3.281f), Dashboard_Gauges_Script.vyskaInt, 0);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Holding a pedal turns the heading; in FLIR the pedals hide and do nothing.
    [Fact]
    public void PedalsTurnTheHeadingHiddenInFlir()
    {
        Level();
        var right = Scene.Button("right", 0.85f, 0.05f, typeof(GUI_tail_rotor));
        var left = Scene.Button("left", 0.7f, 0.05f, typeof(GUI_tail_rotor_negative));
        UnityHost.Step();
        // 50 frames on the right pedal turn 45 degrees. 100 frames on the left then turn 90 back,
        // to -45, which is 315.
        Hold(right, 50);
        Assert.Equal(45f, heli.transform.eulerAngles.y, 1);
        Hold(left, 100);
        Assert.Equal(315f, heli.transform.eulerAngles.y, 1);
        Flir_script.inFlir = true; // as the camera button (Flir_script) sets it
        Hold(right, 50);
        Assert.Equal(315f, heli.transform.eulerAngles.y, 1);
        Assert.False(right.guiTexture.enabled || left.guiTexture.enabled);
        Flir_script.inFlir = false;
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Tilting pitches, rolls and moves the helicopter (speed gauge); Calibrate takes the tilt as level.
    [Fact]
    public void TiltMovesTheHelicopterAndCalibrateLevelsIt()
    {
        Level(20);
        var calibrate = Scene.Button("calibrate", 0.8f, 0.8f, typeof(Calibrate_Script));
        UnityHost.Step();
        Lever(384);
        UnityHost.SetAcceleration(new Vector3(0.3f, 0.4f, -0.8f));
        UnityHost.Run(1);
        // This tilt gives 12 degrees of pitch and a roll of 351, that is -9.
        Assert.Equal(12f, heli.transform.eulerAngles.x, 1);
        Assert.Equal(351f, heli.transform.eulerAngles.z, 1);
        var v = heli.rigidbody.velocity;
        Assert.True(v.z > 1 && v.x > 0.5f);
        // The speed gauge shows speed x 3, rounded.
        Assert.Equal(Mathf.Round(v.magnitude * 3), Dashboard_Gauges_Script.rychlostInt, 0);
        Scene.Tap(calibrate);
        UnityHost.Step();
        Assert.True(calibrate.audio.isPlaying && Calibrate_Script.showNote);
        Assert.Equal(1f, heli.transform.up.y, 4);
        Assert.Equal(0f, helicopter_script.xHeli + helicopter_script.yHeli);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The rotor knob and the rotor follow the touch only between 1/4 and 1/1.25 of the screen.
    [Theory]
    [InlineData(100f, false)]
    [InlineData(300f, true)]
    public void LeverKnobMovesOnlyInItsBand(float y, bool knobMoves)
    {
        Level();
        UnityHost.Step();
        Lever(y);
        // The band is 640 / 4 = 160 to 640 / 1.25 = 512. A touch at 100 is ignored and leaves the
        // idle 0.27; 300 gives 0.46875.
        Assert.Equal(knobMoves ? y / 640 : 0.27f, helicopter_script.rotor_Velocity, 4);
        Assert.Equal(knobMoves ? y / 640 : 0.27f, GameObject.Find("speed").transform.position.y, 4);
        Assert.Equal(knobMoves, paka.touched);
    }

    // In FLIR above 2 m a fast rotor is held at 0.565 (0.57 below 15 m) and a slow one left alone; below 2 m the lever rules.
    [Theory]
    [InlineData(30f, 448f, 0.565f)]
    [InlineData(10f, 448f, 0.57f)]
    [InlineData(0.6f, 448f, 0.78125f)]
    [InlineData(30f, 256f, 0.4f)]
    public void FlirHoldsTheRotorByAltitude(float h, float y, float rotor)
    {
        Level(h);
        UnityHost.Step();
        Lever(y);
        Flir_script.inFlir = true; // as the camera button (Flir_script) sets it
        // Two steps let FLIR take hold before the next touch.
        UnityHost.Step(2);
        // In FLIR the lever is hidden, so above 2 m this touch must not change the rotor.
        Lever(500);
        Flir_script.inFlir = false;
        Assert.Equal(rotor, helicopter_script.rotor_Velocity, 4);
        Assert.False(lever.guiTexture.enabled);
    }
}
