/*
 * Each test builds a fresh scene, places the player with HeliLevel.Player, adds one enemy weapon
 * plus a range zone of the matching radius type that points at the same player, then advances
 * simulated time with UnityHost.Run or Step and checks facing, fired bullets or rockets and crash
 * flags. Weapons start with the player out of range so that no early shot is counted. Bullets are
 * counted by their "Bullet" tag, and each test ends by asserting that no exception was logged.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    static Transform Bullet()
    {
        var bullet = HeliLevel.Prefab("bullet").Body(Vector3.zero, new Vector3(.2f, .2f, .2f));
        // Shots finds bullets by this tag, so the fired clones of this prefab are counted through
        // it.
        bullet.tag = "Bullet";
        return bullet.transform;
    }

    static int Shots() { return GameObject.FindGameObjectsWithTag("Bullet").Length; }

    /// <summary>
    /// A dot product above 0.999 between forward and the unit direction means the angle is under
    /// about 2.6 degrees.
    /// </summary>
    static bool Facing(Transform t, Vector3 at) { return Vector3.Dot(t.forward, (at - t.position).normalized) > .999f; }

    /// <summary>
    /// Returning dynamic lets one helper set player, rocketPrefab and machine_gun_effect on
    /// unrelated gun types; a type lacking one of these fields fails only at run time, with a
    /// binder exception.
    /// </summary>
    static dynamic Gun(Type kind, GameObject heli, Type radius)
    {
        dynamic gun = Scene.Obj("gun", default(Vector3), typeof(AudioSource)).AddComponent(kind);
        gun.player = heli;
        gun.rocketPrefab = Bullet();
        gun.machine_gun_effect = HeliLevel.Prefab("flash").transform;
        // The zone is centred on the origin with size 200, and it gets the same player as the gun.
        dynamic zone = HeliLevel.Zone(Vector3.zero, 200).AddComponent(radius);
        zone.player = heli;
        return gun;
    }

    // The player in range -> the gun turns to it and fires 1 s bursts every 4 s.
    [Fact]
    public void EnemyGunTurnsToThePlayerInRangeAndFiresBursts()
    {
        Scene.New();
        // Starting at z 300 keeps the player out of range, so the first half second must fire
        // nothing.
        var heli = HeliLevel.Player(new Vector3(30, 10, 300));
        machine_gun gun = Gun(typeof(machine_gun), heli, typeof(machine_gun_radius));
        Scene.Obj("GUNspawnPoint", new Vector3(0, 1, 0));
        UnityHost.Run(.5f);
        Assert.Equal(0, Shots());

        heli.transform.position = new Vector3(30, 10, 40);
        UnityHost.Run(.5f);
        Assert.True(Facing(gun.transform, heli.transform.position));
        Assert.True(gun.audio.isPlaying);
        Assert.True(Shots() > 3);
        // Instantiated copies take Unity's "(Clone)" suffix, so this finds one fired bullet.
        var v = GameObject.Find("bullet(Clone)").rigidbody.velocity;
        Assert.True(v.magnitude > 50 && Vector3.Dot(v.normalized, gun.transform.forward) > .999f);
        UnityHost.Run(1);
        int burst = Shots();
        // After 1.5 s in range the first burst is over; 2 s later the count is unchanged, and at
        // 4.5 s the next burst has begun.
        Assert.InRange(burst, 8, 11);
        UnityHost.Run(2);
        Assert.Equal(burst, Shots());
        UnityHost.Run(1);
        Assert.True(Shots() > burst);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The other guns fire from their own spawn point, and stop when the player leaves their range.
    [Theory]
    [InlineData(typeof(machine_gun_2), typeof(machine_gun_radius_2), "GUNspawnPoint_2")]
    [InlineData(typeof(machine_gun_3), typeof(machine_gun_radius_3), "spawnPoint_3")]
    public void OtherGunsFireFromTheirSpawnPointWhileThePlayerIsInRange(Type kind, Type radius, string spawn)
    {
        Scene.New();
        var heli = HeliLevel.Player(new Vector3(0, 0, 40));
        Gun(kind, heli, radius);
        Scene.Obj(spawn, new Vector3(0, 2, 0));
        UnityHost.Step();
        // The first bullet starts at the spawn point's position, not at the gun.
        Assert.Equal(new Vector3(0, 2, 0), GameObject.Find("bullet(Clone)").transform.position);

        // At z 500 the player is out of range; 5 s is longer than one 4 s firing cycle, so any
        // further shot would show.
        heli.transform.position = new Vector3(0, 0, 500);
        UnityHost.Step();
        int shots = Shots();
        UnityHost.Run(5);
        Assert.Equal(shots, Shots());
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // In range the launcher turns to the player and fires a homing rocket with the warning; a rotor hit crashes.
    [Fact]
    public void RocketLauncherFiresAHomingRocketThatCrashesTheHelicopter()
    {
        Scene.New();
        var heli = HeliLevel.Player(new Vector3(10, 0, 300));
        var rotor = heli.Child("main_Rotor", new Vector3(0, .5f, 0));
        // The rotor is a trigger box of 10 by 2 by 10, large enough for the rocket's box to enter.
        rotor.Box(new Vector3(10, 2, 10), true);
        rotor.Add<Rotor_Destruction_Script>();
        var warning = Scene.Button("incoming", .4f, .5f, typeof(incoming_missile));
        var rocket = HeliLevel.Prefab("rocket", typeof(rocket_destroy_short));
        rocket.Box(new Vector3(.5f, .5f, .5f));
        var r = rocket.GetComponent<rocket_destroy_short>();
        r.incomingPrefab = HeliLevel.Prefab("incoming", typeof(GUITexture), typeof(incoming_note));
        r.explosion = HeliLevel.Prefab("explosion");
        var launcher = Scene.Obj("launcher").Add<raketomet_rotation_short>();
        launcher.gameObject.Child("spawnPoint_short", new Vector3(0, 0, 1));
        launcher.target = heli.transform;
        launcher.rocketPrefab = rocket.transform;
        HeliLevel.Zone(Vector3.zero, 200).Add<rocket_radius_short>().player = heli;
        UnityHost.Run(.5f);
        Assert.Null(GameObject.Find("rocket(Clone)"));

        heli.transform.position = new Vector3(10, 0, 60);
        UnityHost.Step(3);
        Assert.True(Facing(launcher.transform, heli.transform.position));
        var fired = GameObject.Find("rocket(Clone)");
        Assert.NotNull(fired);
        Assert.True(warning.guiTexture.enabled);
        Assert.True(GameObject.Find("incoming(Clone)").guiTexture.enabled);
        Assert.False(helicopter_script.crashedHelicopter);

        UnityHost.Run(1.5f);
        // The assert uses == rather than Assert.Null because Unity's == reports a destroyed object
        // as null while the C# reference itself is not null.
        Assert.True(fired == null);
        Assert.True(helicopter_script.crashedHelicopter && Rotor_Destruction_Script.main_Rotor_Crashed);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        Assert.False(warning.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Of three objects tagged Player at 10, 5 and 7 m, the launcher turns to and fires at the one at 5 m;
    // once the helicopter has crashed it looks for none.
    [Theory]
    [InlineData(typeof(raketomet_rotation), typeof(rocket_radius))]
    [InlineData(typeof(rpg_rotation), typeof(rpg_radius))]
    public void LauncherTurnsToAndFiresAtTheClosestPlayer(Type kind, Type radius)
    {
        Scene.New();
        var heli = HeliLevel.Player(new Vector3(0, 0, 10));
        var near = Scene.Obj("wingman", new Vector3(5, 0, 0));
        // The chained assignment tags both wingmen "Player", leaving three candidates at 10, 5 and
        // 7 m from the launcher.
        Scene.Obj("wingman_2", new Vector3(0, 0, -7)).tag = near.tag = "Player";
        var launcher = Scene.Obj("launcher");
        launcher.Child("spawnPoint", new Vector3(0, 0, 1));
        dynamic l = launcher.AddComponent(kind);
        l.damp = 25f;
        l.rocketPrefab = HeliLevel.Prefab("rocket").transform;
        dynamic zone = HeliLevel.Zone(Vector3.zero, 40).AddComponent(radius);
        zone.player = heli;
        UnityHost.Run(1);
        Assert.True(Facing(launcher.transform, near.transform.position));
        // rocket_target is a static field, so reflection reads it with a null instance.
        Assert.Same(near.transform, kind.GetField("rocket_target").GetValue(null));
        Assert.NotNull(GameObject.Find("rocket(Clone)"));
        Assert.True(incoming_missile.showNote);
        Assert.Empty(UnityHost.loggedExceptions);

        helicopter_script.crashedHelicopter = true;
        UnityHost.Step();
        Assert.Empty(UnityHost.loggedExceptions);
    }
}
