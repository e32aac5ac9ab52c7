/*
 * Exercises the weapons: the Hellfire lock and firing from the FLIR, missile counts per
 * helicopter, the machine gun, the sniper rifle, and how targets take hits, explode and come back.
 * Helpers build enemies, targets and the FLIR level from Scene and HeliLevel. Tests advance time
 * with Step and Run, then read the scripts' static state and the PlayerPrefs kill counters. xUnit
 * creates a new class instance for each test, so cross and hellfire belong to the test that called
 * FlirLevel. Every test starts its own scene with Scene.New before using the helpers.
 */
using System;
using UnityEngine;
using Xunit;

public class WeaponTests
{
    /// <summary>
    /// Compared by reference with Assert.Same and against the drawn textures, so the instance
    /// matters, not its name.
    /// </summary>
    readonly Texture2D mark = new Texture2D("lock"), ready = new Texture2D("hellfire");
    GameObject cross, hellfire;

    /// <summary>
    /// Places an enemy at (0, 0, z) with a 4×12×4 box; the Enemy tag is what the lock depends on,
    /// and NoCrosshairNorLockOffTheEnemy retags it to test the opposite case.
    /// </summary>
    static GameObject Enemy(float z)
    {
        var tank = Scene.Obj("tank", new Vector3(0, 0, z), typeof(MeshRenderer));
        tank.tag = "Enemy";
        tank.Box(new Vector3(4, 12, 4));
        return tank;
    }

    static GameObject Prefab(string name) { return HeliLevel.Prefab(name); }

    // The FLIR view (two taps on the camera button) with the lock, crosshair and Hellfire button; missiles fly at that speed.
    Flir_script FlirLevel(float missileSpeed)
    {
        var views = HeliLevel.Views();
        // Missiles spawn at this helicopter's position, (0, -1, 0), as the firing test checks.
        Scene.Obj("player_Helicopter", new Vector3(0, -1, 0));
        var lockOn = Scene.Button("lock", 0, 0).Add<target_helfires>();
        lockOn.FlirCamera = views.FlirCamera.camera;
        // One cockpit camera fills both cockpit fields of the lock script.
        lockOn.CockpitCamera = lockOn.FlirCockpitCamera = views.CockpitCamera.camera;
        lockOn.cTexture = mark;
        cross = Scene.Button("cross", .5f, .5f, typeof(cross_active));
        var missile = Scene.Button("hellfire", .85f, .2f).Add<Create_missile>();
        missile.helfireBtn = ready;
        // The missile prefab carries Destructor and moves at (0, 0, missileSpeed); a speed of 0
        // leaves it in place.
        missile.projectile = HeliLevel.Prefab("missile", typeof(Destructor)).Body(new Vector3(0, 0, missileSpeed), Vector3.one);
        hellfire = missile.gameObject;
        // One frame lets the scripts start, then two taps on the camera button enter FLIR; callers
        // must call Scene.New and place their enemies first.
        UnityHost.Step();
        Scene.Tap(views.gameObject);
        Scene.Tap(views.gameObject);
        return views;
    }

    // In the FLIR aimed at an enemy, a tap on the crosshair locks it, marks it and readies the Hellfire.
    [Fact]
    public void TapOnTheCrosshairLocksTheEnemyInTheFlir()
    {
        Scene.New();
        // Created before FlirLevel, so the enemy already exists when FLIR is entered.
        var tank = Enemy(50);
        var views = FlirLevel(0);
        Assert.True(Flir_script.inFlir && views.FlirCamera.camera.enabled);
        Assert.True(cross.guiTexture.enabled);
        Assert.False(target_helfires.locked);
        // Before any lock, the Hellfire button does not show the ready texture.
        Assert.NotSame(ready, hellfire.guiTexture.texture);

        Scene.Tap(cross);
        UnityHost.Step();
        Assert.True(target_helfires.locked);
        Assert.Same(tank.transform, target_helfires.targetPos);
        // The lock mark is expected to be drawn at (568, 320).
        Assert.Contains(UnityHost.drawn, d => d.Value == mark && d.Key.x == 568 && d.Key.y == 320);
        Assert.Same(ready, hellfire.guiTexture.texture);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Aimed at something not tagged Enemy, no crosshair shows and a tap there locks nothing.
    [Fact]
    public void NoCrosshairNorLockOffTheEnemy()
    {
        Scene.New();
        Enemy(50).tag = "Untagged";
        FlirLevel(0);
        Assert.False(cross.guiTexture.enabled);
        Scene.Tap(cross);
        UnityHost.Step();
        Assert.False(target_helfires.locked);
        Assert.DoesNotContain(UnityHost.drawn, d => d.Value == mark);
    }

    // With a lock a tap fires one missile from the helicopter with its sound; the next only after it is gone.
    [Fact]
    public void HellfireFiresOneMissileAtATimeOnlyWithALock()
    {
        Scene.New();
        Enemy(50);
        FlirLevel(0);
        // Without a lock this tap creates no missile.
        Scene.Tap(hellfire);
        Assert.Null(GameObject.Find("missile(Clone)"));

        Scene.Tap(cross);
        Scene.Tap(hellfire);
        var missile = GameObject.Find("missile(Clone)");
        Assert.Equal(new Vector3(0, -1, 0), missile.transform.position);
        Assert.True(hellfire.audio.isPlaying);
        // One missile spends one Hellfire, leaving 7; a tap while that missile still exists spends
        // none.
        Assert.Equal(7, Create_missile.helfire_number);
        Scene.Tap(hellfire);
        Assert.Equal(7, Create_missile.helfire_number);

        // The missile does not move at speed 0, yet it is gone after one second, and only then
        // does the next tap fire and bring the count to 6.
        UnityHost.Run(1);
        Assert.True(missile == null);
        Scene.Tap(hellfire);
        Assert.NotNull(GameObject.Find("missile(Clone)"));
        Assert.Equal(6, Create_missile.helfire_number);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    [Theory]
    [InlineData("apache", 8)]
    [InlineData("mi24", 4)]
    [InlineData("ka50", 12)]
    [InlineData("oh6", 8)]
    public void HellfireCountDependsOnTheHelicopter(string vehicle, int count)
    {
        Scene.New();
        // Set before Create_missile's first frame, so the count is taken from this vehicle name.
        PlayerPrefs.SetString("vehicle", vehicle);
        Scene.Button("hellfire", .85f, .2f).Add<Create_missile>();
        UnityHost.Step();
        Assert.Equal(count, Create_missile.helfire_number);
    }

    // Holding the fire button fires pairs of bullets with force, one less of 2000 for each.
    [Fact]
    public void HoldingTheFireButtonFiresBulletPairs()
    {
        Scene.New();
        HeliLevel.Views();
        var button = Scene.Button("fire", .85f, .4f, typeof(GUI_rockets));
        var gun = Scene.Obj("gun").Add<oh6_gun>();
        var bullet = HeliLevel.Prefab("machine_gun_bullet").Body(Vector3.zero, Vector3.one);
        bullet.tag = "Bullet";
        gun.bulletPrefab = bullet.transform;
        gun.machine_gun_effect = Prefab("flash").transform;
        // Left and right spawn points at x -1 and +1 also serve as the cockpit points, so each
        // shot makes two bullets.
        gun.rocket_spawnPointL = gun.rocket_spawnPointL_Cockpit = gun.gameObject.Child("L", new Vector3(-1, 0, 0));
        gun.rocket_spawnPointR = gun.rocket_spawnPointR_Cockpit = gun.gameObject.Child("R", new Vector3(1, 0, 0));
        gun.gunSound = button.audio;
        UnityHost.Step();
        Scene.Hold(button, 25);
        Assert.True(gun.gunSound.isPlaying);
        UnityHost.Run(1);
        // bullet_amount starts at 2000 and drops by one per shot, so the difference counts shots,
        // expected to be 5 to 8 in one second.
        int shots = 2000 - oh6_gun.bullet_amount;
        Assert.InRange(shots, 5, 8);
        var bullets = GameObject.FindGameObjectsWithTag("Bullet");
        Assert.Equal(2 * shots, bullets.Length);
        // The prefab's velocity is zero, so a z velocity of at least 30 comes from the gun's
        // force.
        Assert.All(bullets, b => Assert.True(b.rigidbody.velocity.z >= 30));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // A sniper shot at a terrorist 805 m away kills it after the bullet's one second of flight.
    [Fact]
    public void SniperShotKillsTheTerroristAfterTheBulletsFlight()
    {
        Scene.New();
        var cam = Scene.Obj("sniper_camera", default(Vector3), typeof(Camera));
        // Terrorist at 805 m: it is not dead after 0.9 s but is by 1.1 s, matching the bullet's
        // one second of flight.
        var man = Scene.Obj("terrorist", new Vector3(0, 0, 805), typeof(Animator), typeof(AudioSource));
        man.Body(Vector3.zero, new Vector3(1, 2, 1));
        man.Add<Destruction_terrorist>().coll = man.collider;
        var button = Scene.Button("sniper", .85f, .3f, typeof(GUI_gun_sniper));
        button.Add<Sniper_gun>().sniperCamera = cam.camera;
        UnityHost.Step();
        Scene.Tap(button);
        UnityHost.Run(.9f);
        var anim = man.GetComponent<Animator>();
        Assert.False(anim.GetBool("die"));

        UnityHost.Run(.2f);
        Assert.True(anim.GetBool("die") && man.audio.isPlaying && !man.collider.enabled);
        // Death removes the terrorist's Rigidbody.
        Assert.True(man.rigidbody == null);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // A shot that hits something else first leaves the terrorist standing.
    [Fact]
    public void SniperShotStoppedByAWallMisses()
    {
        Scene.New();
        var cam = Scene.Obj("sniper_camera", default(Vector3), typeof(Camera));
        // Wall at 100 m, in the line of fire before the terrorist at 200 m.
        Scene.Obj("wall", new Vector3(0, 0, 100)).Box(new Vector3(10, 10, 1));
        var man = Scene.Obj("terrorist", new Vector3(0, 0, 200), typeof(Animator), typeof(AudioSource));
        man.Body(Vector3.zero, new Vector3(1, 2, 1));
        man.Add<Destruction_terrorist>().coll = man.collider;
        var button = Scene.Button("sniper", .85f, .3f);
        button.Add<Sniper_gun>().sniperCamera = cam.camera;
        UnityHost.Step();
        Scene.Tap(button);
        UnityHost.Run(1);
        Assert.False(man.GetComponent<Animator>().GetBool("die"));
        Assert.True(man.collider.enabled && man.rigidbody != null);
        // The shoot flag is cleared after the missed shot.
        Assert.False(Sniper_gun.shoot);
    }

    /// <summary>
    /// Target at z 20: a movable one gets a body with a Rigidbody, otherwise a static box. The
    /// component is set through dynamic because both Destruct and Destruct_building take the same
    /// two fields.
    /// </summary>
    static GameObject Target(Type kind, bool movable)
    {
        var target = Scene.Obj("target", new Vector3(0, 0, 20), typeof(MeshRenderer));
        if (movable) target.Body(Vector3.zero, new Vector3(4, 4, 4)); else target.Box(new Vector3(4, 4, 4));
        dynamic d = target.AddComponent(kind);
        d.explosion_Prefab = Prefab("explosion");
        d.vrak_Prefab = Prefab("wreck");
        return target;
    }

    // The Hellfire destroys the locked tank: explosion and wreck spawn, the kill is counted, the lock moves on.
    [Fact]
    public void HellfireDestroysTheLockedTankAndTheLockMovesOn()
    {
        Scene.New();
        var tank = Target(typeof(Destruct), false);
        tank.tag = "Enemy";
        var next = Enemy(50);
        // Moved to (30, 0, 50), off the missile's straight path along z.
        next.transform.position = new Vector3(30, 0, 50);
        // At 100 m/s the missile covers the 20 m to the tank in 0.2 s, well within the 0.5 s run.
        var views = FlirLevel(100);
        Scene.Tap(cross);
        Scene.Tap(hellfire);
        // Turning the FLIR toward the next enemy lets the lock move onto it once the tank is gone.
        views.FlirCamera.transform.LookAt(next.transform); // the player's drag turns the FLIR (Cockpit_Look)
        UnityHost.Run(.5f);
        Assert.True(tank == null);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        Assert.NotNull(GameObject.Find("wreck(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("carrier_destroyed_vehicles"));
        Assert.True(target_helfires.locked);
        Assert.Same(next.transform, target_helfires.targetPos);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Bullets take 1 and rockets 5 of the 20 health, on vehicles and buildings; each carries its impact script.
    [Theory]
    [InlineData(typeof(Destruct), "machine_gun_bullet", typeof(machine_gun_bullet_collision), 20, "carrier_destroyed_vehicles")]
    [InlineData(typeof(Destruct_building), "hydra", typeof(hydra_collision), 4, "carrier_destroyed_buildings")]
    public void HitsNeededDependOnTheWeapon(Type kind, string shot, Type impact, int hits, string kills)
    {
        Scene.New();
        // 20 health: bullets take 1, so 20 hits are needed, and rockets take 5, so 4 are needed.
        var target = Target(kind, false);
        var p = HeliLevel.Prefab(shot, typeof(MeshRenderer), impact).Body(new Vector3(0, 0, 100), Vector3.one);
        ((dynamic)p.GetComponent(impact)).explosionImpact = Prefab("impact");
        for (int i = 1; i <= hits; i++)
        {
            // Each shot flies at 100 m/s and gets 0.3 s, or 30 m, to reach the target 20 m away
            // before the next shot; the target must disappear only on the last hit.
            UnityEngine.Object.Instantiate(p);
            UnityHost.Run(.3f);
            Assert.Equal(i == hits, target == null);
        }
        // Exactly one kill is counted, and no projectile is left in the scene.
        Assert.Equal(1, PlayerPrefs.GetInt(kills));
        Assert.Null(GameObject.Find(shot + "(Clone)"));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // A destroyed vehicle that moves (has a Rigidbody) is hidden, and comes back after 240 s.
    [Fact]
    public void HiddenVehicleComesBackAfter240Seconds()
    {
        Scene.New();
        target_waypoint.missionNr = 8; // target_waypoint sets it from the level name; in mission 2 wrecks stay hidden
        var car = Target(typeof(Destruct), true);
        // At 100 m/s the missile reaches the car 20 m away within the 0.5 s run.
        UnityEngine.Object.Instantiate(HeliLevel.Prefab("missile").Body(new Vector3(0, 0, 100), Vector3.one));
        UnityHost.Run(.5f);
        Assert.False(car.renderer.enabled);
        Assert.True(car.collider.isTrigger);
        Time.timeScale = 20; // Unity's time scale fast-forwards the 240 s
        // At scale 20, 11.9 s is about 238 s of game time, short of 240; the further 0.2 s brings
        // it to about 242 s, and the car is back.
        UnityHost.Run(11.9f);
        Assert.False(car.renderer.enabled);
        UnityHost.Run(.2f);
        Assert.True(car.renderer.enabled);
        Assert.False(car.collider.isTrigger);
    }

    // In mission 2 the destroyed vehicle stops its tweens; the others drive on.
    [Fact]
    public void InMission2OnlyTheDestroyedVehicleStops()
    {
        Scene.New();
        target_waypoint.missionNr = 2;
        // Both targets have Rigidbodies; the other one is moved to (20, 0, 20), off the missile's
        // path at x 0.
        var car = Target(typeof(Destruct), true);
        var other = Target(typeof(Destruct), true);
        other.transform.position = new Vector3(20, 0, 20);
        car.Add<iTween>();
        other.Add<iTween>();
        UnityEngine.Object.Instantiate(HeliLevel.Prefab("missile").Body(new Vector3(0, 0, 100), Vector3.one));
        UnityHost.Run(.5f);
        Assert.True(car.GetComponent<iTween>() == null);
        Assert.NotNull(other.GetComponent<iTween>());
    }
}
