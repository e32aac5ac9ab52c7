/*
 * Builds helicopter level pieces and drives the map, minimap zoom, radar zone and waypoint marker
 * scripts through the UnityHost frame loop, checking their static flags, camera sizes and drawn
 * textures. Each test first calls Scene.New, which resets the game's statics and the level. It
 * then builds its objects and sets their fields before the first UnityHost.Step, so the scripts
 * run against a finished level.
 */
using System;
using UnityEngine;
using Xunit;

// Level parts shared by the map, weapon and enemy tests.
static class HeliLevel
{
    // The camera button (Flir_script) with its cameras.
    public static Flir_script Views()
    {
        var f = Scene.Button("camera", .9f, .8f).Add<Flir_script>();
        f.ThirdPersonCamera = Cam("third");
        // Tagged MainCamera so that Camera.main, which the waypoint test uses to project the
        // expected marker position, resolves to this camera at the origin.
        f.ThirdPersonCamera.tag = "MainCamera";
        f.CockpitCamera = Cam("cockpit");
        f.FlirCamera = Cam("flir");
        f.CockpitCameraModel = Scene.Obj("model");
        Scene.Obj("Text_camera");
        return f;
    }

    static GameObject Cam(string name) { return Scene.Obj(name, default(Vector3), typeof(Camera)); }

    public static GameObject Prefab(string name, params Type[] components) { return UnityHost.Prefab(new GameObject(name, components)); }

    // A body that flies on without gravity.
    public static GameObject Body(this GameObject go, Vector3 velocity, Vector3 size)
    {
        go.Box(size);
        // Reuses a Rigidbody the object already has, else adds one; with gravity off the body
        // keeps the given velocity.
        var body = go.rigidbody ?? go.Add<Rigidbody>();
        body.useGravity = false;
        body.velocity = velocity;
        return go;
    }

    public static GameObject Player(Vector3 position)
    {
        var heli = Scene.Obj("player_Helicopter", position).Body(Vector3.zero, new Vector3(2, 2, 2));
        heli.tag = "Player";
        return heli;
    }

    public static GameObject Zone(Vector3 position, float size)
    {
        var zone = Scene.Obj("zone", position);
        // A trigger cube centred on the position, so size 100 spans -50..50 on each axis.
        zone.Box(new Vector3(size, size, size), true);
        return zone;
    }
}

public class MapTests
{
    /// <summary>
    /// Both zoom buttons point at the same orthographic camera; the buttons come back through the
    /// out parameters so tests can tap them.
    /// </summary>
    static Camera Minimap(float size, out GameObject zoomIn, out GameObject zoomOut)
    {
        var cam = Scene.Obj("minimap", default(Vector3), typeof(Camera)).camera;
        cam.orthographicSize = size;
        zoomIn = Scene.Button("zoom_in", .2f, .5f);
        zoomIn.Add<map_zoom_in>().minimap_Camera = cam;
        zoomOut = Scene.Button("zoom_out", .3f, .5f);
        zoomOut.Add<map_zoom_out>().minimap_Camera = cam;
        return cam;
    }

    // The map button shows the map and its zoom buttons; zoom changes the minimap by 500; the radar zone.
    [Fact]
    public void MapButtonShowsTheMapWhoseButtonsZoomTheMinimap()
    {
        Scene.New();
        HeliLevel.Views();
        var map = Scene.Button("map", .1f, .5f, typeof(Map_script));
        GameObject zoomIn, zoomOut;
        var cam = Minimap(1000, out zoomIn, out zoomOut);
        var heli = HeliLevel.Player(new Vector3(0, 0, 500));
        HeliLevel.Zone(Vector3.zero, 100).Add<radar_zoom>();
        // The first frame lets the scripts start with the map hidden.
        UnityHost.Step();
        Assert.False(Map_script.showMap || zoomIn.guiTexture.enabled || zoomOut.guiTexture.enabled);
        Assert.False(radar_zoom.zoomIn);

        Scene.Tap(map);
        Assert.True(Map_script.showMap && zoomIn.guiTexture.enabled && zoomOut.guiTexture.enabled);
        // Zoom out adds 500: 1000 becomes 1500.
        Scene.Tap(zoomOut);
        Assert.Equal(1500, cam.orthographicSize);
        // Two zoom-in taps: 1500, then 1000, then 500.
        Scene.Tap(zoomIn);
        Scene.Tap(zoomIn);
        Assert.Equal(500, cam.orthographicSize);

        // The origin lies inside the 100-unit zone, whose edges are at ±50.
        heli.transform.position = Vector3.zero;
        UnityHost.Step();
        Assert.True(radar_zoom.zoomIn);
        // At z=500 the helicopter is 450 units beyond the zone's edge, so the radar flag clears
        // again.
        heli.transform.position = new Vector3(0, 0, 500);
        UnityHost.Step();
        Assert.False(radar_zoom.zoomIn);

        // A second tap on the map button hides the map and both zoom buttons again.
        Scene.Tap(map);
        Assert.False(Map_script.showMap || zoomIn.guiTexture.enabled || zoomOut.guiTexture.enabled);
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The minimap stays within 500..5500.
    [Theory]
    [InlineData(500, true)]
    [InlineData(5500, false)]
    public void MinimapZoomStopsAtItsLimits(float size, bool zoomingIn)
    {
        Scene.New();
        HeliLevel.Views();
        // Set directly so the zoom buttons act without tapping the map button first.
        Map_script.showMap = true; // the map button's tap, tested above
        GameObject zoomIn, zoomOut;
        var cam = Minimap(size, out zoomIn, out zoomOut);
        UnityHost.Step();
        // At 500 a zoom-in and at 5500 a zoom-out leave the size unchanged.
        Scene.Tap(zoomingIn ? zoomIn : zoomOut);
        Assert.Equal(size, cam.orthographicSize);
    }

    /// <summary>
    /// All three marker textures are the same object, so assertions can match a draw whichever one
    /// the script picks. wp1 lies straight ahead of the origin camera, and wp2 is offset by (10,
    /// 5).
    /// </summary>
    static GameObject Waypoint(out target_waypoint w)
    {
        HeliLevel.Views();
        var go = Scene.Obj("waypoint", default(Vector3), typeof(MeshRenderer));
        w = go.Add<target_waypoint>();
        w.aTexture = w.bTexture = w.cTexture = new Texture2D("waypoint");
        w.target = Scene.Obj("wp1", new Vector3(0, 0, 100)).transform;
        w.target2 = Scene.Obj("wp2", new Vector3(10, 5, 100)).transform;
        return go;
    }

    // The marker is drawn where the current waypoint is on screen, then on the next one.
    [Fact]
    public void WaypointMarkerIsDrawnOnTheCurrentWaypoint()
    {
        Scene.New("mission8");
        target_waypoint w;
        Waypoint(out w);
        UnityHost.Step(2);
        Assert.Equal(8, target_waypoint.missionNr);
        // wp1 projects to the screen centre (568, 320) on the 1136x640 screen; 640 - 320 - 20
        // gives y 300.
        Assert.Contains(UnityHost.drawn, d => d.Value == w.aTexture && d.Key.Equals(new Rect(568, 300, 30, 30)));

        target_waypoint.waypoint1_reached = true; // the first waypoint's trigger sets these
        target_waypoint.waypoint_nr = 2;
        UnityHost.Step();
        var p = Camera.main.WorldToScreenPoint(w.target2.position);
        // GUI rectangles count y down from the top, hence 640 - p.y, raised by a further 20.
        Assert.Contains(UnityHost.drawn, d => d.Value == w.aTexture && d.Key.Equals(new Rect(p.x, 640 - p.y - 20, 30, 30)));
        Assert.Empty(UnityHost.loggedExceptions);
    }

    // The mission number (and the Apache FLIR flag) from the level name, low-res "LO_" levels too.
    [Theory]
    [InlineData("mission3", 3, true)]
    [InlineData("LO_mission3", 3, true)]
    [InlineData("LO_mission0", 0, false)]
    public void MissionNumberComesFromTheLevelName(string level, int number, bool apache)
    {
        Scene.New(level);
        target_waypoint w;
        Waypoint(out w);
        UnityHost.Step();
        // The "LO_" prefix is ignored when reading the number; mission 3 sets the Apache flag and
        // mission 0 does not.
        Assert.Equal(number, target_waypoint.missionNr);
        Assert.Equal(apache, Flir_script.Apache);
    }
}
