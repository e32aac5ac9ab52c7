using UnityEngine;
using Xunit;

public class CrashTests
{
    /// <summary>
    /// Builds mission3 with a kinematic helicopter, so gravity does not move it while the tests
    /// wait, and returns the game over button.
    /// </summary>
    static GameObject GameOver(Texture2D tex)
    {
        Scene.New("mission3");
        Scene.Obj("player_Helicopter", default(Vector3), typeof(Rigidbody)).Add<helicopter_script>().rigidbody.isKinematic = true;
        var over = Scene.Button("game_over", 0.4f, 0.4f);
        over.Add<GUI_GameOver>().gameOverTexture = tex;
        UnityHost.Step();
        return over;
    }

    // A crash shows game over after 2 s; a tap loads temp_scene, which loads the level again showing its progress.
    [Fact]
    public void GameOverTapReloadsTheLevelThroughTempScene()
    {
        var tex = new Texture2D("game_over");
        var over = GameOver(tex);
        // Loading temp_scene builds its loader; any other level name builds an empty scene.
        UnityHost.levelBuilder = name => { if (name == "temp_scene") Scene.Obj("loader").Add<temp_scene>(); };
        helicopter_script.crashedHelicopter = true; // as a rotor hit sets it
        // 1.9 s and then 0.2 s bracket the 2 s delay: still hidden at 1.9 s, shown at 2.1 s.
        UnityHost.Run(1.9f);
        Assert.False(over.guiTexture.enabled);
        UnityHost.Run(0.2f);
        Assert.True(over.guiTexture.enabled);
        Assert.Same(tex, over.guiTexture.texture);
        Scene.Tap(over);
        Assert.Equal("temp_scene", Application.loadedLevelName);
        // One more step lets temp_scene draw its progress and load mission3 again.
        UnityHost.Step();
        Assert.Contains(UnityHost.drawn, d => "0 %".Equals(d.Value));
        Assert.Equal("mission3", Application.loadedLevelName);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Without a crash, or off the texture, a tap does not restart.
    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 300)]
    public void NoRestartWithoutCrashOrOffTheScreen(bool crashed, float offset)
    {
        // No texture is needed, as this test only checks whether the button is shown.
        var over = GameOver(null);
        helicopter_script.crashedHelicopter = crashed; // as a rotor hit sets it
        // 2.1 s is past the 2 s delay, so only the crashed case shows the button.
        UnityHost.Run(2.1f);
        Assert.Equal(crashed, over.guiTexture.enabled);
        var c = Scene.Centre(over);
        // An offset of 0 taps the centre; 300 px to the right is off the texture.
        UnityHost.Tap(c.x + offset, c.y);
        UnityHost.Step();
        Assert.Equal("mission3", Application.loadedLevelName);
    }

    static GameObject heli;
    static AudioSource alarm;

    // Inner area 100 m and outer area 200 m wide around the origin; the helicopter's "Collider" in the middle.
    static GameObject Area()
    {
        Scene.New();
        alarm = Scene.Obj("area").Add<AudioSource>();
        alarm.gameObject.Box(new Vector3(100, 100, 100), true);
        alarm.gameObject.Add<Collision_Area>().alarmSound = alarm;
        var end = Scene.Obj("area_end", default(Vector3), typeof(Collision_Area_End));
        end.Box(new Vector3(200, 100, 200), true);
        heli = Scene.Obj("player_Helicopter", default(Vector3), typeof(Rigidbody));
        heli.rigidbody.isKinematic = true;
        heli.Child("Collider").Box(new Vector3(2, 1, 4));
        var ret = Scene.Button("return", 0.4f, 0.6f);
        ret.Add<GUI_return>().guiReturn = new Texture2D("return");
        UnityHost.Step(2);
        return ret;
    }

    /// <summary>
    /// The inner box ends at x = ±50 and the outer at ±100. The collider is 2 m wide along x, so at
    /// 80 it spans 79 to 81, outside the inner box only; at 150 it is outside both.
    /// </summary>
    static void FlyTo(float x) { heli.transform.position = new Vector3(x, 0, 0); UnityHost.Step(2); }

    // Leaving the area sounds the alarm and shows the return warning; back inside hides it; leaving the outer area is game over.
    [Fact]
    public void LeavingTheAreaWarnsAndLeavingTheOuterAreaEndsTheGame()
    {
        var ret = Area();
        var engine = Scene.Button("engine", 0.9f, 0.1f);
        engine.Add<engine_button>().startUp_sound = engine.audio;
        UnityHost.Step();
        Assert.False(ret.guiTexture.enabled);
        Assert.True(engine.guiTexture.enabled);
        FlyTo(80);
        Assert.True(alarm.isPlaying);
        Assert.True(ret.guiTexture.enabled);
        Assert.Equal("return", ret.guiTexture.texture.name);
        FlyTo(0);
        Assert.False(ret.guiTexture.enabled);
        // The helicopter leaves the inner area again before the outer one, so the warning is
        // already up when game over comes.
        FlyTo(80);
        FlyTo(150);
        Assert.True(GUI_GameOver.gameOver);
        Assert.True(GUI_return.wrongPositionTooLong);
        // Game over hides the return warning and the engine button.
        Assert.False(ret.guiTexture.enabled);
        Assert.False(engine.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Only the helicopter's "Collider" counts: another body leaving the area does nothing.
    [Fact]
    public void OtherBodiesLeavingTheAreaDoNotWarn()
    {
        var ret = Area();
        // Renaming the only child turns "Collider" into some other body.
        heli.transform.GetChild(0).name = "missile";
        FlyTo(150);
        Assert.False(alarm.isPlaying);
        Assert.False(ret.guiTexture.enabled);
        Assert.False(GUI_GameOver.gameOver);
    }

    // A helicopter with a rotor of that name, the rotor wrecks, the hull, the wreck body and the flight path marker.
    static GameObject up, down, hull, body, marker, rotor;

    static void Helicopter(string rotorName)
    {
        Scene.New();
        var h = Scene.Obj("player_Helicopter", default(Vector3), typeof(Rigidbody));
        h.rigidbody.isKinematic = true;
        h.Add<helicopter_script>();
        // The rotor is an 8 x 0.4 x 8 box 2 m up, across the line the bullets fly along.
        rotor = h.Child(rotorName, new Vector3(0, 2, 0));
        rotor.Box(new Vector3(8, 0.4f, 8), true);
        rotor.Add<Rotor_Destruction_Script>();
        up = h.Child("rotor_Up_crashed", new Vector3(0, 2, 0));
        up.Add<MeshRenderer>(); up.Add<AudioSource>(); up.Add<rotor_Up_crashed_instantiate>();
        down = h.Child("rotor_Down_crashed");
        down.Add<MeshRenderer>(); down.Add<rotor_Down_crashed_instantiate>();
        hull = h.Child("hull");
        hull.Add<Destroy_hull>();
        body = h.Child("wreck_body");
        body.Add<MeshFilter>(); body.Add<MeshRenderer>();
        var wreck = Scene.Obj("wreck_model").Add<MeshFilter>();
        wreck.mesh = new Mesh();
        var change = body.Add<Destroy_change_material>();
        change.VrakMesh = wreck; change.Vrak_Mat = new Material();
        marker = h.Child("fpm");
        marker.Add<MeshRenderer>(); marker.Add<fpm_color>();
        UnityHost.Step();
    }

    // An enemy bullet flying up through the rotor.
    static AudioSource Shoot(int damage)
    {
        // The bullet starts 4 m below the rotor's centre and flies straight up without gravity.
        var b = Scene.Obj("bullet", new Vector3(0, -2, 0), typeof(Rigidbody), typeof(AudioSource));
        b.Box(new Vector3(0.2f, 0.2f, 0.2f), true);
        b.rigidbody.useGravity = false;
        b.rigidbody.velocity = new Vector3(0, 50, 0);
        b.Add<bullet_shot>().damage = damage;
        UnityHost.Step(6);
        return b.audio;
    }

    // Hits lower the rotor's health; at 0 the helicopter crashes, the wreck shows with its sound, the hull goes.
    [Fact]
    public void RotorHitsCrashTheHelicopter()
    {
        Helicopter("main_Rotor");
        // This second rotor sits 8 m back, outside the 8 m wide main rotor and off the bullet's
        // line, so only the main rotor is hit.
        rotor.transform.parent.gameObject.Child("rotor_Down", new Vector3(0, 2, -8)).Add<Rotor_Destruction_Script>();
        Assert.False(up.renderer.enabled);
        // A hit plays the bullet's sound. 4 damage does not crash the rotor, but 4 + 6 = 10 does,
        // so its health is above 4 and at most 10.
        Assert.True(Shoot(4).isPlaying);
        Assert.False(helicopter_script.crashedHelicopter);
        // Unity's == makes a destroyed object equal null, so this check and the later one see the
        // Destroy; Assert.Null would not.
        Assert.True(hull != null);
        Shoot(6);
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.True(up.renderer.enabled);
        Assert.True(up.audio.isPlaying);
        Assert.False(down.renderer.enabled);
        Assert.True(hull == null);
        Assert.Same(body.GetComponent<Destroy_change_material>().Vrak_Mat, body.renderer.material);
        Assert.Same(body.GetComponent<Destroy_change_material>().VrakMesh.mesh, body.GetComponent<MeshFilter>().mesh);
        Assert.False(marker.renderer.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The lower rotor shows its own wreck; a bullet through anything else does no damage.
    [Theory]
    [InlineData("rotor_Down", true)]
    [InlineData("tail", false)]
    public void OnlyRotorsTakeDamage(string name, bool crashes)
    {
        Helicopter(name);
        // 10 damage in one shot is enough, as the previous test shows. The sound plays only when a
        // rotor is hit.
        Assert.Equal(crashes, Shoot(10).isPlaying);
        // One more step lets the crash flags follow the hit.
        UnityHost.Step();
        Assert.Equal(crashes, helicopter_script.crashedHelicopter);
        Assert.Equal(crashes, down.renderer.enabled);
        Assert.False(up.renderer.enabled);
    }
}
