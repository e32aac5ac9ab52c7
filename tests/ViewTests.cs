/*
 * Exercises the helicopter's view switching: the third person, cockpit and FLIR cameras, looking
 * around by touch, the FLIR controls and heading displays, the cockpit HUD and the gun camera.
 * Level builds a fresh scene and stores the objects it creates in static fields. FlirLevel and Hud
 * start with Level and add more objects, and the tests read those fields, so each test must call
 * one of the three first. Tap, Drag and direct UnityHost calls feed touches and advance frames.
 * Assertions then check object activity, textures, angles and the listener volume after each step.
 */
using UnityEngine;
using Xunit;

public class ViewTests
{
    /// <summary>
    /// Level overwrites all of these on every call; FlirLevel and Hud, and the tests, read them
    /// afterwards.
    /// </summary>
    static GameObject heli, button, third, cockpit, model, flir;

    // The helicopter (heading 90°) with its third person, cockpit and FLIR cameras, the camera and pause buttons.
    static void Level(params System.Type[] flirScripts)
    {
        // Called before anything is built, so the objects below are created in a new scene.
        Scene.New();
        heli = Scene.Obj("player_Helicopter", default(Vector3), typeof(Rigidbody));
        // A kinematic body is not moved by physics, so the 90° heading set below stays as it is.
        heli.rigidbody.isKinematic = true;
        heli.Add<helicopter_script>();
        third = Scene.Obj("Main_camera", default(Vector3), typeof(Camera));
        // Unity's MainCamera tag is the one Camera.main looks up.
        third.tag = "MainCamera";
        cockpit = heli.Child("Cockpit_camera");
        cockpit.Add<Camera>(); cockpit.Add<Cockpit_Look>();
        model = heli.Child("cockpit_model");
        flir = heli.Child("Flir_camera");
        flir.Add<Camera>();
        // Only the look-around test passes a script here; the other callers pass none, so the FLIR
        // camera then has only its Camera.
        foreach (var t in flirScripts) flir.AddComponent(t);
        // Set after the cameras are parented, so their local rotations, which the tests read, stay
        // separate from this 90° world heading.
        heli.transform.rotation = Quaternion.Euler(0, 90, 0);
        Scene.Obj("Text_camera");
        Scene.Button("pause", 0, 0.9f, typeof(Pause_script));
        button = Scene.Button("camera", 0.9f, 0.8f);
        // Flir_script gets all four view objects; these are what the camera button switches on and
        // off as it cycles.
        var fs = button.Add<Flir_script>();
        fs.ThirdPersonCamera = third; fs.CockpitCamera = cockpit; fs.CockpitCameraModel = model; fs.FlirCamera = flir;
    }

    /// <summary>
    /// Resets the child's local rotation to identity, so any angle read later comes from the script
    /// under test.
    /// </summary>
    static GameObject Part(GameObject parent, string name)
    {
        var go = parent.Child(name);
        go.transform.localRotation = Quaternion.identity;
        return go;
    }

    /// <summary>
    /// Issues every tap before a single Step, so Tap(button, 2) from third person reaches FLIR
    /// within one frame, as the FLIR tests expect.
    /// </summary>
    static void Tap(GameObject b, int times = 1)
    {
        for (int i = 0; i < times; i++) Scene.Tap(b);
        UnityHost.Step();
    }

    /// <summary>
    /// Sends one moved touch at (x, 400) with delta (dx, dy) for one frame; LookLimits moves x to
    /// 100 to check that a drag there does not turn the view.
    /// </summary>
    static void Drag(float dx, float dy, float x = 568)
    {
        var t = UnityHost.Touch(x, 400, TouchPhase.Moved);
        t.deltaPosition = new Vector2(dx, dy);
        UnityHost.SetTouches(t);
        UnityHost.Step();
    }

    // The camera button cycles third person -> cockpit -> FLIR -> third person; a crash forces third person.
    [Fact]
    public void CameraButtonCyclesTheViews()
    {
        Level();
        // Camera_activator is expected to show sky_main only in third person, both cockpit skies
        // only in the cockpit, and none of them in FLIR.
        var skies = new[] { Scene.Obj("sky_main"), Scene.Obj("sky_cockpit"), Scene.Obj("sky_cockpit_gui") };
        var act = Scene.Obj("sky").Add<Camera_activator>();
        act.mainCamera_sky = skies[0]; act.cockpitCamera_sky = skies[1]; act.cockpitCamera_sky_GUI = skies[2];
        var screen = Scene.Obj("flir_screen");
        var scr = Scene.Obj("screens").Add<Flir_screen_activator>();
        scr.flirScreen = screen; scr.flirScreenCamera = Scene.Obj("flir_screen_camera");
        // One frame lets the scripts start before the first check.
        UnityHost.Step();
        Assert.True(third.active && !cockpit.active && !flir.active && skies[0].active && !screen.active);
        Tap(button);
        Assert.True(!third.active && cockpit.active && cockpit.camera.enabled && model.active && !flir.active);
        // Listener volume per view: 0.2 in the cockpit, 0.15 in FLIR and 1 in third person, each
        // compared to three decimals.
        Assert.Equal(0.2f, AudioListener.volume, 3);
        Assert.True(!skies[0].active && skies[1].active && skies[2].active && screen.active);
        Tap(button);
        Assert.True(!third.active && !cockpit.active && flir.active && flir.camera.enabled);
        Assert.Equal(0.15f, AudioListener.volume, 3);
        Assert.True(!skies[0].active && !skies[1].active && !skies[2].active && !screen.active);
        Tap(button);
        Assert.True(third.active && third.camera.enabled && !cockpit.active && !flir.active && skies[0].active);
        Assert.Equal(1f, AudioListener.volume, 3);
        // This tap leaves third person for the cockpit, so the crash below has to force the view
        // back.
        Tap(button);
        helicopter_script.crashedHelicopter = true; // as a rotor hit sets it
        UnityHost.Step();
        // After the crash the cockpit model is off as well, Flir_script.inThird is set and the
        // camera button's texture is disabled.
        Assert.True(third.active && !cockpit.active && !model.active && Flir_script.inThird);
        Assert.False(button.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Dragging (one finger, or a second one beside the lever) turns the cockpit view and HUD within limits, a double tap centres it; Center_Flir centres the FLIR.
    [Fact]
    public void DraggingLooksAroundAndCentres()
    {
        // Cockpit_Look also goes on the FLIR camera, so the later drag in FLIR turns that camera.
        Level(typeof(Cockpit_Look));
        var hud = Part(cockpit, "hud");
        hud.Add<Cockpit_Look_HUD>();
        var centre = Scene.Button("center", 0.5f, 1);
        centre.Add<Center_Flir>().centerGUI = new Texture2D("center");
        UnityHost.Step();
        Tap(button);
        // A 30 px drag turns the cockpit 30° and the HUD 3°, a tenth of the cockpit's turn.
        Drag(30, 0);
        Assert.Equal(30, cockpit.transform.localEulerAngles.y, 2);
        Assert.Equal(3, hud.transform.localEulerAngles.y, 2);
        // Two 50 px upward drags go past the limit, and pitch stops at 300, which is -60° as Unity
        // reports it.
        Drag(0, 50); Drag(0, 50);
        Assert.Equal(300, cockpit.transform.localEulerAngles.x, 2);
        // Two taps at one point within the same frame count as a double tap and return the cockpit
        // camera to identity rotation.
        UnityHost.Tap(568, 400);
        UnityHost.Tap(568, 400);
        UnityHost.Step();
        Assert.Equal(0, Quaternion.Angle(Quaternion.identity, cockpit.transform.localRotation), 2);
        // Second finger held still at (20, 300), beside the lever; the moving touch still turns
        // the view 20° from centre.
        var look = UnityHost.Touch(568, 400, TouchPhase.Moved);
        look.deltaPosition = new Vector2(20, 0);
        UnityHost.SetTouches(UnityHost.Touch(20, 300, TouchPhase.Stationary), look);
        UnityHost.Step();
        Assert.Equal(20, cockpit.transform.localEulerAngles.y, 2);
        // The centre button stays hidden outside FLIR.
        Assert.False(centre.guiTexture.enabled);
        // From the cockpit, one more tap enters FLIR, where a 40 px drag turns the FLIR camera
        // 40°.
        Tap(button);
        Drag(40, 0);
        Assert.Equal(40, flir.transform.localEulerAngles.y, 2);
        Assert.True(centre.guiTexture.enabled);
        Assert.Equal("center", centre.guiTexture.texture.name);
        // Tapping Center_Flir sets its static flag, zeroes the FLIR rotation and also resets
        // Cockpit_Look.rotationX.
        Tap(centre);
        Assert.True(Center_Flir.centerFlir);
        Assert.Equal(0, Quaternion.Angle(Quaternion.identity, flir.transform.localRotation), 2);
        Assert.Equal(0, Cockpit_Look.rotationX);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The look limits: up 60°, down 60°, a turn past 360° wraps; a drag at the screen edge does not turn.
    [Theory]
    [InlineData(0, 200, 568, 300, 0)]
    [InlineData(0, -200, 568, 60, 0)]
    [InlineData(400, 0, 568, 0, 40)]
    [InlineData(30, 0, 100, 0, 0)]
    public void LookLimits(float dx, float dy, float x, float pitch, float heading)
    {
        // Each row drags (dx, dy) at x, then checks pitch and heading as Unity euler angles: dy
        // 200 stops at 300, dy -200 stops at 60, dx 400 wraps to 40, and a 30 px drag at x 100
        // leaves both at 0.
        Level();
        UnityHost.Step();
        Tap(button);
        Drag(dx, dy, x);
        Assert.Equal(pitch, cockpit.transform.localEulerAngles.x, 2);
        Assert.Equal(heading, cockpit.transform.localEulerAngles.y, 2);
    }

    /// <summary>
    /// Set by FlirLevel for the FLIR tests.
    /// </summary>
    static GameObject fov, hot, frame, label, dtvLabel, tape, compass, tapeCam, compassCam;

    // The FLIR controls and their labels, the heading tape and the compass.
    static void FlirLevel()
    {
        Level();
        // The FLIR starts turned 30° from the helicopter, so its heading readings differ from the
        // cockpit's.
        flir.transform.localRotation = Quaternion.Euler(0, 30, 0); // as looking around leaves it
        fov = Scene.Button("fov", 0.8f, 0.5f);
        // The zoom button is given the FLIR camera whose fieldOfView it changes.
        var f = fov.Add<Flir_fov>(); f.flir_camera = flir.camera; f.fov_btn = new Texture2D("fov");
        hot = Scene.Button("bhot", 0.8f, 0.3f);
        // The hot button switches between the B and W textures, and the tests check them by name.
        var b = hot.Add<Bhot_script>(); b.B_tex = new Texture2D("B"); b.W_tex = new Texture2D("W");
        Scene.Button("dtv", 0.8f, 0.1f, typeof(DTV_script));
        Scene.Obj("DTV_switch");
        dtvLabel = Scene.Button("DTV_napis", 0.7f, 0.1f, typeof(DTV_napis));
        label = Scene.Button("bhot_napis", 0.7f, 0.3f, typeof(bHot_napis));
        frame = Scene.Button("heading_frame", 0.5f, 1, typeof(GUI_FLIR_heading_frame));
        // The tape and the compass each have a camera object, and the tests check that object's
        // activity together with the renderer.
        tapeCam = Scene.Obj("Camera_flirHeading");
        tape = Scene.Obj("tape", default(Vector3), typeof(MeshRenderer));
        tape.Add<FLIR_cylinder>().flirTex = new Texture2D("tape");
        compassCam = Scene.Obj("Camera_compass");
        compass = Scene.Obj("compass", default(Vector3), typeof(MeshRenderer));
        var c = compass.Add<compass_cylinder>(); c.hudTex = new Texture2D("hud"); c.flirTex = new Texture2D("flir");
        UnityHost.Step();
    }

    // In FLIR the zoom and hot buttons and labels show, heading tape and compass follow the view; all go outside.
    [Fact]
    public void FlirControlsAndHeading()
    {
        FlirLevel();
        // Before FLIR is entered, the FLIR controls, the heading frame and the tape are all
        // hidden.
        Assert.False(fov.guiTexture.enabled || hot.guiTexture.enabled || frame.guiTexture.enabled || tape.renderer.enabled);
        Tap(button, 2);
        Assert.True(fov.guiTexture.enabled && hot.guiTexture.enabled && frame.guiTexture.enabled && label.guiTexture.enabled);
        Assert.False(dtvLabel.active);
        // FLIR opens at a 20° field of view with black hot (texture B), and the DTV label stays
        // inactive.
        Assert.Equal(20, flir.camera.fieldOfView);
        Assert.Equal("B", hot.guiTexture.texture.name);
        Assert.True(tape.renderer.enabled && tapeCam.active);
        Assert.Equal("tape", tape.renderer.material.mainTexture.name);
        // Expected readings with the helicopter at 90° and the FLIR at 30°: tape 355 and compass
        // 300.
        Assert.Equal(355, tape.transform.localEulerAngles.y, 2);
        Assert.True(compass.renderer.enabled && compassCam.active);
        Assert.Equal("flir", compass.renderer.material.mainTexture.name);
        Assert.Equal(300, compass.transform.eulerAngles.y, 2);
        // The third tap returns to third person and hides everything, including the tape and
        // compass cameras.
        Tap(button);
        Assert.False(fov.guiTexture.enabled || hot.guiTexture.enabled || frame.guiTexture.enabled);
        Assert.False(tape.renderer.enabled || tapeCam.active || compass.renderer.enabled || compassCam.active);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Zoom 20° -> 4° -> 20°, black hot -> white hot -> black hot.
    [Theory]
    [InlineData(1, 4, "W")]
    [InlineData(2, 20, "B")]
    public void FlirZoomAndHotToggle(int taps, float fieldOfView, string hotTexture)
    {
        FlirLevel();
        Tap(button, 2);
        // One tap of each button gives 4° and white hot; a second tap returns to 20° and black
        // hot. Bhot_script.bhot is true only for white hot.
        Tap(fov, taps);
        Tap(hot, taps);
        Assert.Equal(fieldOfView, flir.camera.fieldOfView);
        Assert.Equal(hotTexture == "W", Bhot_script.bhot);
        Assert.Equal(hotTexture, hot.guiTexture.texture.name);
    }

    // In the cockpit the compass shows the HUD tape, green, from the cockpit camera's heading.
    [Fact]
    public void CompassInTheCockpit()
    {
        FlirLevel();
        // One tap from third person enters the cockpit. There the compass uses the hud texture
        // tinted green and reads 270 with the cockpit camera unturned, and the tape is hidden.
        Tap(button);
        Assert.True(compass.renderer.enabled && compassCam.active && !tape.renderer.enabled);
        Assert.Equal("hud", compass.renderer.material.mainTexture.name);
        Assert.Equal(Color.green, compass.renderer.material.color);
        Assert.Equal(270, compass.transform.eulerAngles.y, 2);
    }

    /// <summary>
    /// Set by Hud.
    /// </summary>
    static GameObject ladder, roll, marker;

    // The cockpit HUD: pitch ladder, its roll, the flight path marker; the device tilted by (x, y).
    static void Hud(float tiltX, float tiltY)
    {
        Level();
        // Gives the helicopter a maxTilt of 60.
        heli.GetComponent<helicopter_script>().maxTilt = 60;
        ladder = Part(heli, "ladder");
        ladder.Add<MeshRenderer>(); ladder.Add<hud_ladder>().scrollSpeed = 0.01f;
        roll = Scene.Obj("ladder_roll", default(Vector3), typeof(MeshRenderer));
        roll.Add<ladder_rotation>().player = heli;
        marker = Scene.Obj("fpm", default(Vector3), typeof(MeshRenderer), typeof(fpm), typeof(fpm_color));
        // The acceleration (tiltX, tiltY, -1) gives the device tilt; it is set before the first
        // Step so the scripts read it from their first frame.
        UnityHost.SetAcceleration(new Vector3(tiltX, tiltY, -1));
        UnityHost.Step();
        // Hud ends in the cockpit view, where the ladder and the marker show.
        Tap(button);
    }

    // In the cockpit the ladder scrolls with pitch, ladder and marker follow roll, in the HUD colour.
    [Fact]
    public void HudFollowsPitchAndRoll()
    {
        // With tilt (0.15, 0.1) the expected values are: offset -2.659, scale (1, 0.2), both parts
        // green, roll 9 and marker 351, the same 9° turned the other way.
        Hud(0.15f, 0.1f);
        Assert.True(ladder.renderer.enabled && marker.renderer.enabled);
        Assert.Equal(-2.659f, ladder.renderer.material.textureOffsets["_MainTex"].y, 3);
        Assert.Equal(new Vector2(1, 0.2f), ladder.renderer.material.textureScales["_MainTex"]);
        Assert.Equal(Color.green, ladder.renderer.material.color);
        Assert.Equal(Color.green, marker.renderer.material.color);
        Assert.Equal(9, roll.transform.eulerAngles.z, 2);
        Assert.Equal(351, marker.transform.eulerAngles.z, 2);
        // Two more taps go through FLIR back to third person, which hides both parts.
        Tap(button, 2);
        Assert.False(ladder.renderer.enabled || marker.renderer.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The ladder offset: nose down 6°, nose up 6°, and pitch clamped to 40° down and 50° up.
    [Theory]
    [InlineData(0.1f, 2.659f)]
    [InlineData(-0.1f, 4.34f)]
    [InlineData(1f, 1.2f)]
    [InlineData(-1f, 3.9f)]
    public void LadderScrollsWithinPitchLimits(float tiltY, float offset)
    {
        // Rows: tiltY 0.1 and -0.1 give offsets 2.659 and 4.34, while full tilt of 1 or -1 stops
        // at 1.2 and 3.9. The assertion negates the expected offset.
        Hud(0, tiltY);
        Assert.Equal(-offset, ladder.renderer.material.textureOffsets["_MainTex"].y, 3);
    }

    // The gun camera button toggles the gun camera; a crash turns it off and hides the button.
    [Fact]
    public void GunCameraButtonToggles()
    {
        Level();
        var gun = Scene.Obj("gun_camera", default(Vector3), typeof(Camera));
        var b = Scene.Button("gun", 0.5f, 1);
        b.Add<Flir_script_gun>().GunCamera = gun;
        UnityHost.Step();
        // The gun camera starts inactive, and each tap toggles it.
        Assert.False(gun.active);
        Tap(b);
        Assert.True(gun.active);
        Tap(b);
        Assert.False(gun.active);
        // The third tap turns it on again, so the crash has to turn it off; two frames are stepped
        // before the check.
        Tap(b);
        helicopter_script.crashedHelicopter = true; // as a rotor hit sets it
        UnityHost.Step(2);
        Assert.False(gun.active);
        Assert.False(b.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }
}
