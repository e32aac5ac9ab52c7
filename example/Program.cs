// The start: does Unity's part for level "mission8" (destroy three enemies, then land on the refuel pad). It builds
// the level's objects from the game's scripts with the fields the scene sets, then flies it through touches and the
// accelerometer. Every value printed is computed by the game's scripts; nothing here stands in for one of them.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// State kept for the whole run: the objects Main taps or watches, plus the last view, lock state,
/// Hellfire count and enemy count reported. Frame compares against these and prints an event only
/// on a change.
/// </summary>
static class Program
{
    /// <summary>
    /// The pad stands at z 165, beyond the three enemies at z 80, 100 and 120, so the landing comes
    /// after the last target.
    /// </summary>
    const float PadZ = 165;
    static GameObject heli, cross, fire, camButton, pedal, completeScreen;
    static GameObject[] enemies;
    /// <summary>
    /// Both start empty, so the first Frame always reports the starting view and lock state.
    /// </summary>
    static string view = "", lockState = "";
    /// <summary>
    /// gone counts the enemies already reported destroyed. hellfires holds the previous frame's
    /// count, so a drop means a launch.
    /// </summary>
    static int hellfires, gone;
    static bool complete;

    /// <summary>
    /// The parent is set before the position, so the position is local to the parent; without a
    /// parent it is a world position.
    /// </summary>
    static GameObject Obj(string name, Vector3 position, GameObject parent = null, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = position;
        go.transform.localRotation = Quaternion.identity;
        return go;
    }

    static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    static GameObject Prefab(string name, params Type[] components) { return UnityHost.Prefab(new GameObject(name, components)); }

    static Texture2D Tex(string name) { return new Texture2D(name); }

    // A HUD button: a GUITexture at a viewport position with its pixel inset (the script's Start may resize it).
    static T Button<T>(string name, float x, float y, float w = 100, float h = 100) where T : Component
    {
        var go = Obj(name, new Vector3(x, y, 0), null, typeof(GUITexture), typeof(AudioSource));
        go.guiTexture.pixelInset = new Rect(0, 0, w, h);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Returns a touch at the centre of the button's pixel rectangle: viewport position times
    /// screen size, plus the inset. Example: the crosshair at (0.5, 0.5) with inset (0, 0, 100,
    /// 100) on 1136×640 gives (618, 370). It reads the inset when called, so it follows any resize
    /// the script's Start made.
    /// </summary>
    static Touch At(GameObject button, TouchPhase phase = TouchPhase.Began)
    {
        var p = button.transform.position;
        var r = button.guiTexture.pixelInset;
        return UnityHost.Touch(p.x * Screen.width + r.x + r.width / 2, p.y * Screen.height + r.y + r.height / 2, phase);
    }

    static void Build()
    {
        UnityHost.NewLevel("mission8");
        UnityHost.SetScreen(1136, 640, iPhoneGeneration.iPhone5);
        Box(Obj("ground", new Vector3(0, -0.5f, 0)), new Vector3(2000, 1, 2000));
        // Refuel_Script reacts only to objects named "Collider", which is why the helicopter's
        // collider child below carries that name.
        var pad = Obj("refuel_pad", new Vector3(0, 1, PadZ), null, typeof(Refuel_Script));
        Box(pad, new Vector3(20, 2, 20), true);

        heli = Obj("player_Helicopter", new Vector3(0, 0.5f, 0), null, typeof(Rigidbody));
        // Yaw 270 points the nose along -x, away from the enemy line on +z. It is set before
        // helicopter_script is added because that script reads its starting yaw in Awake.
        heli.transform.rotation = Quaternion.Euler(0, 270, 0);
        Box(Obj("Collider", Vector3.zero, heli), new Vector3(3, 1, 3));
        Obj("main_Rotor", new Vector3(0, 1, 0), heli, typeof(Rotor_Destruction_Script));
        Obj("rotor_Down", new Vector3(0, 0.5f, -6), heli, typeof(Rotor_Destruction_Script));
        heli.AddComponent<helicopter_script>();
        heli.AddComponent<Fuel>();
        var third = Obj("Main Camera", new Vector3(0, 4, -12), heli, typeof(Camera));
        third.tag = "MainCamera";
        var cockpit = Obj("Cockpit_camera", new Vector3(0, 0.3f, 1), heli, typeof(Camera), typeof(Cockpit_Look));
        var flir = Obj("Flir_camera", new Vector3(0, 0, 3), heli, typeof(Camera), typeof(Cockpit_Look));
        var cockpitModel = Obj("cockpit_model", Vector3.zero, heli);
        Obj("Text_camera", Vector3.zero);

        // Prefabs: a Hellfire flying at its own velocity, with its collider ahead of its pivot; the explosion, the wreck.
        var missile = Prefab("missile", typeof(Rigidbody), typeof(Destructor));
        missile.rigidbody.useGravity = false;
        // The missile drops 20 for every 40 it travels forward, a slope of atan(0.5), about 26.6
        // degrees.
        missile.rigidbody.velocity = new Vector3(0, -20, 40);
        missile.GetComponent<Destructor>().timeOut = 2;
        Box(missile, new Vector3(0.5f, 0.5f, 1.5f)).center = new Vector3(0, 0, 3);
        GameObject explosion = Prefab("explosion"), wreck = Prefab("wreck");

        // Each enemy gets a solid box and a Destruct that holds the explosion and wreck prefabs.
        // The array order is the order in which Main attacks them.
        enemies = new[] { 80, 100, 120 }.Select((z, i) =>
        {
            var e = Obj("enemy" + (i + 1), new Vector3(0, 0.75f, z));
            e.tag = "Enemy";
            Box(e, new Vector3(3, 1.5f, 4));
            var d = e.AddComponent<Destruct>();
            d.explosion_Prefab = explosion;
            d.vrak_Prefab = wreck;
            return e;
        }).ToArray();
        // Mission_complete reads Complete_mission_8.complete only while target_waypoint.missionNr
        // is 8.
        Obj("mission", Vector3.zero).AddComponent<Complete_mission_8>().enemy = enemies;
        var waypoint = Obj("waypoint_marker", Vector3.zero, null, typeof(MeshRenderer)).AddComponent<target_waypoint>();
        // The first waypoint target is at z 100, beside the middle enemy; all later targets are
        // the pad.
        waypoint.target = Obj("enemy_column", new Vector3(0, 0, 100)).transform;
        waypoint.target2 = waypoint.target3 = waypoint.target4 = pad.transform;
        waypoint.CockpitCamera = cockpit.camera;

        // The lever spans x 22.7 to 132.7 and y 128 to 528 pixels (0.02 × 1136 and 0.2 × 640, plus
        // the 110 × 400 inset). Lever's touches at x 60 therefore fall inside it for values from
        // 0.2 up to 0.825, unless Start resizes it.
        var lever = Button<paka>("paka", 0.02f, 0.2f, 110, 400);
        lever.guiSpeedElement = Obj("paka_knob", Vector3.zero).transform;
        lever.acx = Tex("paka");
        var engine = Button<engine_button>("engine_button", 0.14f, 0.05f, 80, 80);
        engine.startUp_sound = engine.audio;
        engine.On_texture = Tex("engine_on");
        engine.Off_texture = Tex("engine_off");
        pedal = Button<GUI_tail_rotor>("pedal_right", 0.8f, 0, 200, 128).gameObject;
        Button<GUI_tail_rotor_negative>("pedal_left", 0.6f, 0, 200, 128);
        var views = Button<Flir_script>("camera_button", 0.9f, 0.85f);
        views.ThirdPersonCamera = third;
        views.CockpitCamera = cockpit;
        views.CockpitCameraModel = cockpitModel;
        views.FlirCamera = flir;
        views.cameraBtn = Tex("camera");
        camButton = views.gameObject;
        var hellfire = Button<Create_missile>("hellfire_button", 0.9f, 0.3f);
        hellfire.projectile = missile;
        hellfire.helfireBtn = Tex("hellfire");
        hellfire.helfireBtn_none = Tex("hellfire_none");
        fire = hellfire.gameObject;
        cross = Button<cross_active>("crosshair", 0.5f, 0.5f).gameObject;
        var marker = Button<target_helfires>("lock_marker", 0.5f, 0.5f, 0, 0);
        marker.CockpitCamera = marker.FlirCockpitCamera = cockpit.camera;
        marker.FlirCamera = flir.camera;
        marker.cTexture = Tex("lock");
        Obj("dashboard", Vector3.zero).AddComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
        Obj("rotor_gauge", Vector3.zero).AddComponent<GUI_rotor>();
        Button<Pause_script>("pause_button", 0.02f, 0.88f);
        Button<GUI_GameOver>("game_over", 0.3f, 0.3f).gameOverTexture = Tex("game_over");
        completeScreen = Button<Mission_complete>("mission_complete", 0.3f, 0.3f, 400, 200).gameObject;
    }

    // One frame with these touches; then what the game reports: a line each second, and each event.
    static void Frame(params Touch[] touches)
    {
        UnityHost.SetTouches(touches);
        UnityHost.Step();
        string v = Flir_script.inFlir ? "FLIR" : Flir_script.inCockpit ? "cockpit" : "third person";
        string l = target_helfires.locked ? "locked" : "none";
        if (v != view) Event("view: " + (view = v));
        if (l != lockState) Event("target lock: " + (lockState = l));
        if (Create_missile.helfire_number < hellfires) Event("Hellfire fired, " + Create_missile.helfire_number + " left");
        hellfires = Create_missile.helfire_number;
        // Unity's object equality makes a destroyed enemy compare equal to null. Skipping the ones
        // already counted reports each new loss once, by count and not by which enemy fell.
        foreach (var e in enemies.Where(e => e == null).Skip(gone))
            Event("enemy destroyed: " + ++gone + "/3 (kills counted: " + PlayerPrefs.GetInt("carrier_destroyed_vehicles") + ")");
        // complete latches only when the completion screen is enabled; otherwise this event prints
        // again on every frame.
        if (Mission_complete.missionComplete && !complete)
            Event("MISSION COMPLETE, its screen shown: " + (complete = completeScreen.guiTexture.enabled));
        // At the 50 frames a second that Run assumes, one frame per second falls inside this
        // 0.02-wide window. The 0.001 nudge stops a time just under a whole second, such as
        // 2.9999, from wrapping to 0.9999 and being missed.
        if (Mathf.Repeat(Time.time + 0.001f, 1) < 0.02f)
            Console.WriteLine("{0,5:F1}s  rotor {1:F3}  rpm {2,2}  alt {3,3} ft  speed {4,2}  fuel {5:F2}%  {6}  lock {7}  hellfires {8}",
                Time.time, helicopter_script.rotor_Velocity, Dashboard_Gauges_Script.rpmInt, Dashboard_Gauges_Script.vyskaInt,
                Dashboard_Gauges_Script.rychlostInt, Dashboard_Gauges_Script.fYz, view, lockState, hellfires);
    }

    static void Event(string text) { Console.WriteLine("{0,5:F1}s  * {1}", Time.time, text); }

    /// <summary>
    /// Holds the same touches on every frame: Run(1) is 50 frames and Run(0.5f) is 25.
    /// </summary>
    static void Run(float seconds, params Touch[] held)
    {
        for (int i = 0; i < seconds * 50; i++) Frame(held);
    }

    /// <summary>
    /// The test runs before each frame, so a condition that is already true runs no frame. A
    /// timeout, 30 seconds or 1500 frames by default, ends the wait quietly and the script goes on.
    /// </summary>
    static void RunUntil(Func<bool> done, float seconds = 30)
    {
        for (int i = 0; i < seconds * 50 && !done(); i++) Frame();
    }

    /// <summary>
    /// A single Moved touch at x 60 and at that fraction of the screen height: Lever(0.565f)
    /// touches y 361.6 of 640.
    /// </summary>
    static void Lever(float value) { Frame(UnityHost.Touch(60, value * Screen.height, TouchPhase.Moved)); }

    /// <summary>
    /// Only y carries pitch. helicopter_script multiplies it by maxTilt 30, so Tilt(0.3f) gives 9
    /// degrees nose down and Tilt(-0.3f) 9 degrees nose up. The tilt holds until the next call.
    /// </summary>
    static void Tilt(float pitch) { UnityHost.SetAcceleration(new Vector3(0, pitch, -1)); }

    static void Say(string text) { Console.WriteLine("== " + text); }

    static void Main()
    {
        Build();
        Say("level mission8 built; the engine idles on the ground");
        Run(1);
        Say("lever up: climb");
        Lever(0.7f);
        Run(3);
        Lever(0.43f);
        Run(3);
        // helicopter_script's lift equals the helicopter's weight when rotor_Velocity is 0.565,
        // the same figure as this lever value.
        Lever(0.565f);
        Say("hold the right pedal: turn towards the enemies");
        // At helicopter_script's default 45 degrees a second, two seconds of pedal turn the nose
        // 90 degrees, from -x round to +z.
        Run(2, At(pedal, TouchPhase.Stationary));
        Say("tilt forward with a little more lever, then level");
        Tilt(0.3f);
        Lever(0.572f);
        Run(5);
        Tilt(0);
        Lever(0.565f);
        Say("camera button twice: cockpit, then FLIR; drag down to aim the FLIR along the Hellfire's line");
        Frame(At(camButton));
        Run(0.5f);
        Frame(At(camButton));
        Run(0.5f);
        for (int i = 0; i < 5; i++) // 5 x 5.313 = 26.6 degrees down, the slope of the Hellfire's velocity
            Frame(new Touch { position = new Vector2(568, 420), deltaPosition = new Vector2(0, -5.313f), phase = TouchPhase.Moved });
        // For each enemy: wait for the crosshair, give it 15 frames, tap it, allow up to a second
        // for the lock, fire after 5 more frames, then allow up to 5 seconds for the kill.
        foreach (var enemy in enemies)
        {
            Say("fly on until the crosshair shows on " + enemy.name + ", tap it to lock, fire");
            RunUntil(() => cross.guiTexture.enabled);
            Run(0.3f);
            Frame(At(cross));
            RunUntil(() => target_helfires.locked, 1);
            Run(0.1f);
            Frame(At(fire));
            RunUntil(() => enemy == null, 5);
            // Waiting for the crosshair to hide stops the next pass from tapping at once on the
            // target just destroyed.
            RunUntil(() => !cross.guiTexture.enabled, 1);
        }
        Say("camera button: third person; fly on to the refuel pad, brake, descend and land");
        Frame(At(camButton));
        Run(8);
        // Negative pitch raises the nose to brake before the pad.
        Tilt(-0.3f);
        Lever(0.572f);
        Run(5);
        Tilt(0);
        Lever(0.45f);
        Run(1.5f);
        Lever(0.565f);
        // vyskaInt is the altitude printed as "alt ... ft". Below 20, the lever sits one second at
        // 0.72, above the hover figure, then at 0.54, just under it.
        RunUntil(() => Dashboard_Gauges_Script.vyskaInt < 20);
        Lever(0.72f);
        Run(1);
        Lever(0.54f);
        // The landing counts as done when both the altitude and speed readouts are 0, and the wait
        // lasts 30 seconds at most.
        RunUntil(() => Dashboard_Gauges_Script.vyskaInt == 0 && Dashboard_Gauges_Script.rychlostInt == 0);
        Say("landed: lever down");
        Lever(0.3f);
        Run(2);
        // The last line reports the completion flag and how many exceptions UnityHost logged over
        // the run.
        Console.WriteLine("mission complete: {0}   logged exceptions: {1}", Mission_complete.missionComplete, UnityHost.loggedExceptions.Count);
    }
}
