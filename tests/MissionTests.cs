/*
 * Drives mission scripts for terrorist deaths, tank smoke, the rescue, landing zones and the ship
 * landing. Bodies move at set velocities through trigger boxes, and the tests check static mission
 * flags, animator parameters and where the waypoint marker is drawn. Helpers build the helicopter,
 * boxed terrorists, bullets fired along +z, and a mission level with marker camera, pause, failure
 * and complete screens. Tests advance frame by frame with UnityHost.Step or by seconds with
 * UnityHost.Run. Positions and speeds are chosen so each contact happens within the time run.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
    static GameObject Heli(Vector3 pos, Vector3 velocity)
    {
        // A solid 2x1x4 box without gravity, so it flies at a constant velocity; its front sits 2
        // units ahead of its centre on z.
        var h = Scene.Obj("player_Helicopter", pos, typeof(Rigidbody));
        h.Box(new Vector3(2, 1, 4));
        h.rigidbody.useGravity = false;
        h.rigidbody.velocity = velocity;
        h.Add<helicopter_script>();
        h.Add<Refuel_Script>();
        return h;
    }

    /// <summary>
    /// The default size 4 gives a trigger cube spanning ±2 around the position.
    /// </summary>
    static GameObject Zone(string name, Vector3 pos, float size = 4) { var z = Scene.Obj(name, pos); z.Box(Vector3.one * size, true); return z; }

    static GameObject Terrorist(Vector3 pos)
    {
        var t = Scene.Obj("terrorist", pos, typeof(Rigidbody), typeof(Animator), typeof(AudioSource), typeof(Animation));
        t.rigidbody.useGravity = false;
        // The 1x2x1 solid box is also handed to the script as its coll field.
        t.Add<Destruction_terrorist>().coll = t.Box(new Vector3(1, 2, 1));
        return t;
    }

    static void Shoot(GameObject target, string name = "b", string tag = "Bullet", float speed = 50)
    {
        // Spawned 0.6 behind the target's centre and moving along +z, it reaches the 1-deep body
        // after a 0.05 gap.
        var b = Scene.Obj(name, target.transform.position - new Vector3(0, 0, 0.6f), typeof(Rigidbody));
        b.tag = tag;
        // Names "b" and "rock" get a solid box, so they hit; any other name, such as the shrapnel
        // or machine gun bullet, gets a trigger.
        b.Box(Vector3.one * 0.1f, name != "b" && name != "rock");
        b.rigidbody.useGravity = false;
        b.rigidbody.velocity = new Vector3(0, 0, speed);
    }

    // A mission level: waypoint marker (seen from a main camera), pause button, mission complete screen.
    static GameObject Mission(string level, Texture mark)
    {
        Scene.New(level);
        // From this camera wp1 (x=-20) draws left of the 568 centre and wp2 (x=20) right of it,
        // which MarkX ranges check.
        Scene.Obj("camera", new Vector3(0, 10, -20), typeof(Camera)).tag = "MainCamera";
        var wp = Scene.Obj("waypoint", default(Vector3), typeof(MeshRenderer)).Add<target_waypoint>();
        wp.target = Scene.Obj("wp1", new Vector3(-20, 0, 40)).transform;
        wp.target2 = Scene.Obj("wp2", new Vector3(20, 0, 40)).transform;
        wp.aTexture = wp.bTexture = wp.cTexture = mark;
        Flir_script.inThird = true; // third person view, as Flir_script starts the level
        Scene.Button("pause", .9f, .9f, typeof(Pause_script));
        Scene.Obj("failed").Add<Mission_failed>();
        return Scene.Button("complete", .3f, .5f, typeof(Mission_complete));
    }

    /// <summary>
    /// Returns the x of the first draw using the mark texture, or -1 when none was drawn this
    /// frame.
    /// </summary>
    static float MarkX(Texture mark) { return UnityHost.drawn.Where(d => mark.Equals(d.Value)).Select(d => d.Key.x).DefaultIfEmpty(-1).First(); }

    // A bullet kills a lying terrorist, a machine gun burst knocks another down until he stands up, the radius spots the player.
    [Fact]
    public void TerroristsDieFallAndSpotThePlayer()
    {
        Scene.New();
        var dead = Terrorist(new Vector3(0, 0, 10));
        dead.GetComponent<Destruction_terrorist>().lezici = true;
        dead.Add<move_terrorist>();
        var down = Scene.Obj("terrorist2", new Vector3(20, 0, 10), typeof(Animator));
        down.Box(new Vector3(1, 2, 1), true);
        down.Add<terrorist_trigger>().anim = down.GetComponent<Animator>();
        // The radius zone spans z -5..25; the helicopter's front starts at -28 and moves at 20/s,
        // so it enters after about 1.15 s.
        Zone("radius", new Vector3(0, 0, 10), 30).Add<failed_radius>().player = Heli(new Vector3(0, 5, -30), new Vector3(0, 0, 20));
        UnityHost.Step();
        Assert.True(dead.GetComponent<Animator>().GetBool("down"));
        Shoot(dead);
        Shoot(down, "machine_gun_bullet");
        UnityHost.Step(3);
        var anim = dead.GetComponent<Animator>();
        Assert.True(anim.GetBool("die") && !anim.GetBool("down") && dead.audio.isPlaying);
        Assert.True(dead.rigidbody == null && !dead.collider.enabled);
        Assert.Equal(WrapMode.Once, dead.animation["die_spin"].wrapMode);
        Assert.Equal(2, dead.animation["staying"].layer);
        Assert.True(down.GetComponent<Animator>().GetBool("down"));
        UnityHost.Run(1.5f);
        Assert.True(failed_radius.spotted && GameObject.Find("radius") != null);
        // Seven more seconds remove the radius object and let the knocked-down terrorist stand up
        // again.
        UnityHost.Run(7);
        Assert.Null(GameObject.Find("radius"));
        Assert.False(down.GetComponent<Animator>().GetBool("down"));
        Assert.True(down.GetComponent<Animator>().GetBool("idle"));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // What kills a terrorist: a Bullet, any fast body, shrapnel; a slow untagged body does not.
    [Theory]
    [InlineData("b", "Bullet", 0.5f, true)]
    [InlineData("rock", "Untagged", 5f, true)]
    [InlineData("srapnel", "Untagged", 0.5f, true)]
    [InlineData("rock", "Untagged", 0.5f, false)]
    public void WhatKillsATerrorist(string name, string tag, float speed, bool dies)
    {
        Scene.New();
        var t = Terrorist(new Vector3(0, 0, 10));
        Shoot(t, name, tag, speed);
        UnityHost.Step(10);
        Assert.Equal(dies, t.GetComponent<Animator>().GetBool("die"));
        Assert.Equal(dies, t.rigidbody == null);
    }

    // A vehicle resting on the ground, gravity on, stops smoking after 2 s; a moving one's smoke goes on.
    [Theory]
    [InlineData(0f)]
    [InlineData(1f)]
    public void RestingTankStopsSmoking(float speed)
    {
        Scene.New();
        // Ground top is at y=0.
        Scene.Obj("ground", new Vector3(0, -0.5f, 0)).Box(new Vector3(1000, 1, 1000));
        var tank = Scene.Obj("tank", new Vector3(0, 1, 0), typeof(Rigidbody));
        // With speed 0 the tank gets a box whose bottom rests at y=0 under gravity; the moving
        // tank has no collider and no gravity, so it flies on at 1/s.
        if (speed == 0) tank.Box(new Vector3(4, 2, 6));
        else tank.rigidbody.useGravity = false;
        tank.rigidbody.velocity = new Vector3(speed, 0, 0);
        var smoke = tank.Child("smoke");
        tank.Add<tank_particle_stop>().particle = smoke;
        // Runs just past the 2 s the resting tank needs.
        UnityHost.Run(2.2f);
        Assert.Equal(speed == 0, smoke == null);
    }

    // Rescue mission 9: the marker moves on to the base once the rescue zone is reached, landing on the pad completes it.
    [Fact]
    public void RescueThenPadCompletesMission9()
    {
        var mark = new Texture2D("mark");
        var complete = Mission("mission9", mark);
        var heli = Heli(Vector3.zero, new Vector3(0, 0, 10));
        // The rescue zone spans z 8..12, ahead of the helicopter's front at z=2.
        Zone("rescue", new Vector3(0, 0, 10)).Add<Rescue_trigger>().player = heli;
        // The pad zone spans z 28..32; the front reaches it after 2.6 s at 10/s.
        Zone("Collider", new Vector3(0, 0, 30));
        Scene.Obj("goal").Add<Complete_mission_9>();
        UnityHost.Step(10);
        Assert.InRange(MarkX(mark), 0, 567);
        Assert.Equal(1, target_waypoint.waypoint_nr);
        // By now the rescue zone has been reached, so the marker switches to wp2, right of centre.
        UnityHost.Run(1);
        Assert.True(target_waypoint.waypoint1_reached && target_waypoint.waypoint_nr == 2);
        Assert.InRange(MarkX(mark), 569, 1136);
        Assert.False(complete.guiTexture.enabled);
        UnityHost.Run(2);
        Assert.True(complete.guiTexture.enabled && Mission_complete.missionComplete);
        // Once the mission is complete, no marker is drawn.
        Assert.Equal(-1, MarkX(mark));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Missions 1 and 2 complete on the pad only after their landing zone (trigger_landing, trigger_landing_vip).
    [Theory]
    [InlineData("mission1", typeof(trigger_landing), typeof(Complete_mission_1), 0)]
    [InlineData("mission2", typeof(trigger_landing_vip), typeof(Complete_mission_2), 0)]
    [InlineData("mission2", typeof(trigger_landing_vip), typeof(Complete_mission_2), 50)]
    public void LandingZoneBeforeThePad(string level, Type zoneType, Type goalType, float zoneX)
    {
        var complete = Mission(level, null);
        var heli = Heli(Vector3.zero, new Vector3(0, 0, 10));
        // At zoneX 50 the zone lies off the flight path, so the pad alone must not complete the
        // mission.
        var zone = Zone("zone", new Vector3(zoneX, 0, 10)).AddComponent(zoneType);
        // The component type is a parameter, so its player field is set by reflection.
        zoneType.GetField("player").SetValue(zone, heli);
        Zone("Collider", new Vector3(0, 0, 30));
        Scene.Obj("goal").AddComponent(goalType);
        UnityHost.Run(3.2f);
        Assert.Equal(zoneX == 0, complete.guiTexture.enabled);
    }

    static GameObject[] Ship(GameObject heli)
    {
        // Five crew members at x 10, 13, 16, 19 and 22 on the deck line z=20.
        var crew = Enumerable.Range(0, 5).Select(i => Terrorist(new Vector3(10 + 3 * i, 0, 20))).ToArray();
        Scene.Obj("ship").Add<lod_vip>().enemy = crew;
        Scene.Obj("goal").Add<Complete_mission_4>();
        var deck = Scene.Obj("deck", new Vector3(0, 0, 20), typeof(AudioSource));
        // The deck trigger spans z 17..23 and y -1..1.
        deck.Box(new Vector3(6, 2, 6), true);
        deck.Add<lod_land_trigger>().player = heli;
        return crew;
    }

    // Landing on the ship before its crew is dead fails the mission and crashes the helicopter.
    [Fact]
    public void LandingOnAnArmedShipFails()
    {
        var complete = Mission("mission4", null);
        // Flying at 10/s, the front enters the deck at z=17 after 1.5 s, while the crew is still
        // alive.
        var heli = Heli(Vector3.zero, new Vector3(0, 0, 10));
        Ship(heli);
        UnityHost.Run(2);
        Assert.True(GameObject.Find("deck").audio.isPlaying);
        Assert.True(Mission_failed.missionFailed && helicopter_script.crashedHelicopter);
        Assert.False(lod_land_trigger.landed || complete.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // Shooting the crew clears the ship: the landing counts and completes mission 4; leaving the deck un-lands.
    [Fact]
    public void ClearedShipCountsTheLanding()
    {
        var complete = Mission("mission4", null);
        // The helicopter hovers over the deck with its bottom at y=4.5, above the deck top at 1.
        var heli = Heli(new Vector3(0, 5, 20), Vector3.zero);
        foreach (var t in Ship(heli)) Shoot(t);
        UnityHost.Step(5);
        Assert.True(lod_vip.splneno);
        // Descending at 5/s, it reaches the deck top in 0.7 s, within the next second.
        heli.rigidbody.velocity = new Vector3(0, -5, 0);
        UnityHost.Run(1);
        Assert.True(lod_land_trigger.landed && complete.guiTexture.enabled);
        Assert.False(Mission_failed.missionFailed);
        // At 20/s its back edge clears the deck's far side at z=23 after about 0.25 s.
        heli.rigidbody.velocity = new Vector3(0, 0, 20);
        UnityHost.Run(1);
        Assert.False(lod_land_trigger.landed);
    }
}
