using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    static GameObject Note(Type t, float vx = .4f) { return Scene.Button(t.Name, vx, .5f, t); }
    static void Tutorial() { Scene.Obj("tutorial").Add<Tutorial>(); }

    // The flight notes show in turn, each 2-3 s after the one before has gone, for 7 s.
    [Fact]
    public void TutorialNotesShowInTurn()
    {
        Scene.New("Level_1");
        Tutorial();
        var notes = new[] { typeof(accelerometer_note), typeof(tilt_note), typeof(tilt_note_side) }.Select(t => Note(t)).ToArray();
        float gone = 0;
        // gone starts at 0, so the first note's delay is measured from level start.
        UnityHost.Step();
        foreach (var n in notes)
        {
            // Waits at most 200 frames, so a note that never shows fails the range check below
            // instead of hanging.
            for (int f = 0; f < 200 && !n.guiTexture.enabled; f++) UnityHost.Step();
            // Each note shows 2 to 3.1 s after the previous one has gone; the extra 0.1 allows for
            // frame steps.
            Assert.InRange(Time.time - gone, 2, 3.1f);
            // Only one note is visible at a time.
            Assert.Single(notes, o => o.guiTexture.enabled);
            float shown = Time.time;
            for (int f = 0; f < 400 && n.guiTexture.enabled; f++) UnityHost.Step();
            // Each note stays for 7 s, give or take one frame.
            Assert.InRange(Time.time - shown, 7, 7.1f);
            gone = Time.time;
        }
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Map then cockpit notes need the tutorial; target then FOV notes need a view other than third person.
    [Theory]
    [InlineData(typeof(Map_note), typeof(cockpit_note), true, true, true)]
    [InlineData(typeof(Map_note), typeof(cockpit_note), false, true, false)]
    [InlineData(typeof(Target_note), typeof(Fov_note), false, false, true)]
    [InlineData(typeof(Target_note), typeof(Fov_note), false, true, false)]
    public void NoteChains(Type first, Type second, bool tutorial, bool third, bool shown)
    {
        Scene.New("Level_1");
        if (tutorial) Tutorial();
        Flir_script.inThird = third; // the view Flir_script (camera button) sets
        GameObject a = Note(first), b = Note(second);
        // The first note is up by 3 s; by 12.5 s it has gone and the second is up.
        UnityHost.Run(3);
        Assert.Equal(shown, a.guiTexture.enabled);
        UnityHost.Run(9.5f);
        Assert.False(a.guiTexture.enabled);
        Assert.Equal(shown, b.guiTexture.enabled);
    }

    // The Calibrate button shows the calibrate note; a tap on it brings the rotor note, which goes once the lever is at 0.4.
    [Fact]
    public void CalibrateNoteThenRotorNote()
    {
        Scene.New("Level_1");
        Tutorial();
        Scene.Button("pause", .9f, .9f, typeof(Pause_script));
        var calibrate = Scene.Button("calibrate", .1f, .1f, typeof(Calibrate_Script));
        GameObject note = Note(typeof(GUI_calibrate_note)), rotor = Note(typeof(GUI_rotor_note), .7f);
        helicopter_script.rotor_Velocity = 0; // engine idle on the ground, as the gauges and lever leave them
        Dashboard_Gauges_Script.groundHit = new RaycastHit();
        UnityHost.Step();
        Assert.False(note.guiTexture.enabled);
        Scene.Tap(calibrate);
        Assert.True(note.guiTexture.enabled);
        Scene.Tap(note);
        Assert.False(note.guiTexture.enabled);
        Assert.True(rotor.guiTexture.enabled);
        helicopter_script.rotor_Velocity = 0.4f; // the lever (paka) raised to 0.4
        UnityHost.Step();
        Assert.False(rotor.guiTexture.enabled);
        Assert.True(GUI_rotor_note.guiRotor_note_cancel);
    }

    // After the refuel note the FLIR tutorial fades in and holds the camera switch; a tap, or 20 s, fades it out and removes it.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RefuelNoteThenFlirTutorial(bool tap)
    {
        Scene.New("Level_1");
        GameObject refuel = Note(typeof(NOTE_refuel)), flir = Note(typeof(GUI_FLIR_tutorial));
        UnityHost.Run(3);
        Assert.True(refuel.guiTexture.enabled);
        // The FLIR tutorial is fully transparent while the refuel note shows.
        Assert.Equal(0, flir.guiTexture.color.a);
        UnityHost.Run(9);
        Assert.False(refuel.guiTexture.enabled);
        // Compared to one decimal place, because the fade is stepped per frame.
        Assert.Equal(1, flir.guiTexture.color.a, 1);
        Assert.True(GUI_FLIR_tutorial.pause_camera_switch);
        if (tap) Scene.Tap(flir);
        else { UnityHost.Run(18); Assert.InRange(flir.guiTexture.color.a, .4f, .6f); }
        // 2.2 s completes the fade, after which the object is destroyed and the switch is
        // released.
        UnityHost.Run(2.2f);
        Assert.True(flir == null);
        Assert.False(GUI_FLIR_tutorial.pause_camera_switch);
    }

    // In Nevada1 the pause note stops time until a tap, or for 5 s with the tutorial off.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PauseNoteHoldsTimeUntilATap(bool tutorial)
    {
        Scene.New("Nevada1");
        if (tutorial) Tutorial();
        var note = Note(typeof(GUI_pause_note));
        UnityHost.Run(1);
        // Time stops in both cases, but the note is visible only with the tutorial on.
        Assert.True(note.guiTexture.enabled == tutorial && Time.timeScale == 0);
        // A tap anywhere ends it; with the tutorial off it ends on its own, and 4.5 s more makes
        // 5.5 s, past the 5 s.
        if (tutorial) UnityHost.Tap(10, 10); else UnityHost.Run(4.5f);
        Assert.False(note.guiTexture.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    // On an iPad 2 the FLIR centre, heading frame, controls card and menu buttons take their iPad 2 sizes.
    [Fact]
    public void IPad2LaysOutTheButtons()
    {
        Scene.New("Level_1");
        UnityHost.SetScreen(1024, 768, iPhoneGeneration.iPad2Gen);
        var buttons = new[] { typeof(Center_Flir), typeof(GUI_FLIR_heading_frame), typeof(GUI_Controls_background), typeof(simulation_btn), typeof(Chinook_icon) }.Select(t => Note(t)).ToArray();
        UnityHost.Step();
        // Expected iPad 2 insets, in the same order as the buttons above.
        var insets = new[] { new Rect(-40, -390, 80, 80), new Rect(-100, -335, 200, 70), new Rect(-256, -256, 512, 512), new Rect(0, 0, 150, 100), new Rect(0, 0, 120, 120) };
        Assert.Equal(insets, buttons.Select(b => b.guiTexture.pixelInset));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The Missions button is doubled on a Retina iPad, 95 % and lowered to 0.37 on an iPhone 5, where the menu strip shows.
    [Theory]
    [InlineData(2048, 1536, 160, .1f)]
    [InlineData(1136, 640, 76, .37f)]
    public void MissionsButtonSize(int w, int h, float size, float y)
    {
        Scene.New("Main_menu", w, h);
        var b = Scene.Button("missions", .5f, .1f, typeof(missions_btn));
        var strip = Scene.Button("strip", 0, 0, typeof(menu_pruh));
        UnityHost.Step();
        Assert.Equal(size, b.guiTexture.pixelInset.height, 3);
        Assert.Equal(y, b.transform.position.y, 3);
        // The strip is enabled only on the 1136-wide screen.
        Assert.Equal(w == 1136, strip.guiTexture.enabled);
    }

    // A low rotor in third person raises dust; cockpit point and FLIR camera follow, the chase camera looks at the helicopter, chatter only in the cockpit.
    [Fact]
    public void EffectsAndFollowersTrackTheHelicopter()
    {
        Scene.New();
        Scene.Obj("ground", new Vector3(0, -0.5f, 0)).Box(new Vector3(1000, 1, 1000));
        var heli = Scene.Obj("player_Helicopter", new Vector3(0, 3, 0), typeof(Rigidbody), typeof(Animation));
        heli.rigidbody.isKinematic = true;
        heli.Add<helicopter_script>();
        heli.Add<rotor_animation>();
        // Tagged, so FindGameObjectsWithTag counts the spawned copies.
        var dust = UnityHost.Prefab(new GameObject("dust") { tag = "dust" });
        heli.Add<sandEffect>().ado = dust;
        var point = Scene.Obj("cockpitPoint").Add<CokcpitCamPoint>();
        point.player = heli.transform;
        var flir = Scene.Obj("flirCamera").Add<Flir_camera_script>();
        flir.helicopter = heli;
        flir.origPosition = Scene.Obj("orig");
        var cam = Scene.Obj("chase", new Vector3(0, 5, -10)).Add<Cam>();
        cam.cam = heli.transform;
        var radio = Scene.Obj("radio", default(Vector3), typeof(AudioSource)).Add<chatter_1>();
        radio.clip1 = new AudioClip();
        var cull = Scene.Obj("cockpitCamera", default(Vector3), typeof(Camera)).Add<layerCullDistances>();
        var tail = heli.Child("tail_rotor").Add<tail_rot_angle>();
        Scene.Button("pause", .9f, .9f, typeof(Pause_script));
        UnityHost.Step();
        helicopter_script.rotor_Velocity = 0.3f; // the lever (paka) spins the rotor up
        Flir_script.inThird = true; // third person view, as Flir_script starts
        UnityHost.Step(5);
        int puffs = GameObject.FindGameObjectsWithTag("dust").Length;
        // One puff per frame over the 5 frames with the rotor at 0.3 and the helicopter 3 above
        // ground in third person.
        Assert.Equal(5, puffs);
        Assert.Equal(0, radio.audio.volume);
        Assert.Equal(1, heli.animation["rotorUp_off"].layer);
        // Layers 24, 29, 30 and 31 are culled at 500.
        foreach (var layer in new[] { 24, 29, 30, 31 }) Assert.Equal(500, cull.camera.layerCullDistances[layer]);
        // The tail rotor is turned 10 degrees, checked to 3 places.
        Assert.Equal(10, Quaternion.Angle(Quaternion.identity, tail.transform.rotation), 3);
        heli.transform.position = new Vector3(30, 40, 20);
        Flir_script.inThird = false; // cockpit view
        UnityHost.Step(2);
        // In the cockpit view no new puffs are added.
        Assert.Equal(puffs, GameObject.FindGameObjectsWithTag("dust").Length);
        Assert.Equal(heli.transform.position, point.transform.position);
        // The FLIR camera sits 0.05 above the helicopter.
        Assert.Equal(heli.transform.position + new Vector3(0, 0.05f, 0), flir.transform.position);
        Assert.Equal((heli.transform.position - cam.transform.position).normalized, cam.transform.forward);
        // Chatter is 0 in third person and 0.252 in the cockpit.
        Assert.Equal(0.252f, radio.audio.volume);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Radio chatter: the second radio answers when the first one's clip ends.
    [Fact]
    public void SecondRadioAnswersTheFirst()
    {
        Scene.New();
        var first = Scene.Obj("radio1", default(Vector3), typeof(AudioSource));
        first.audio.clip = new AudioClip { length = 5 };
        var second = Scene.Obj("radio2", default(Vector3), typeof(AudioSource)).Add<chatter_2>();
        second.audio1 = first.audio;
        // The clip is 5 s long: at 4.9 s there is no answer yet, and at 5.1 s there is.
        UnityHost.Run(4.9f);
        Assert.False(second.audio.isPlaying);
        UnityHost.Run(0.2f);
        Assert.True(second.audio.isPlaying);
    }

    // Test cameras: a held touch flies the camera forward; a two-finger spread moves the main camera from where the pinch began and labels the touches.
    [Fact]
    public void TouchCamerasMove()
    {
        Scene.New();
        var cam = Scene.Obj("camera", default(Vector3), typeof(Camera));
        cam.tag = "MainCamera";
        cam.Add<Camera_zoom>();
        var fly = Scene.Obj("fly").Add<Camera_test_move>();
        UnityHost.SetTouches(UnityHost.Touch(100, 100, TouchPhase.Stationary));
        UnityHost.Step();
        // One frame of a held touch moves it 2 forward on z.
        Assert.Equal(2, fly.transform.position.z, 3);
        UnityHost.SetTouches(UnityHost.Touch(100, 100, TouchPhase.Moved), UnityHost.Touch(400, 500));
        // The pinch's first frame only records the start distance of 500 between the touches, so
        // the camera stays at 0.
        UnityHost.Step();
        Assert.Equal(0, cam.transform.position.z, 3);
        UnityHost.SetTouches(UnityHost.Touch(100, 100, TouchPhase.Moved), UnityHost.Touch(700, 900, TouchPhase.Moved));
        UnityHost.Step();
        // Spreading from 500 to 1000 (600, 800 apart) moves the camera to z 5.
        Assert.Equal(5, cam.transform.position.z, 3);
        Assert.Contains(UnityHost.drawn, d => "Touch#2".Equals(d.Value));
    }
}
