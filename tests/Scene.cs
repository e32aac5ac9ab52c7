// Builds test levels as a Unity scene would: objects with the real scripts, fields set before Awake.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    static Dictionary<FieldInfo, object> launchStatics;

    // A new, empty level on an iPhone 5 sized screen, with the game's statics as at launch.
    public static void New(string level = "mission8", int width = 1136, int height = 640)
    {
        // On the first call, snapshots every mutable static of the game assembly (literal and
        // readonly fields excluded); each New restores them, so one test's statics never leak into
        // the next.
        if (launchStatics == null)
            launchStatics = typeof(paka).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var f in launchStatics) f.Key.SetValue(null, f.Value);
        UnityHost.NewLevel(level);
        // Defaults to 1136 x 640; the waypoint and layout numbers in the tests assume this size.
        UnityHost.SetScreen(width, height, iPhoneGeneration.iPhone5);
        // Clears the builder, so a loader from an earlier test does not run in this level.
        UnityHost.levelBuilder = null;
    }

    public static GameObject Obj(string name, Vector3 position = default(Vector3), params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.position = position;
        return go;
    }

    public static T Add<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

    public static GameObject Child(this GameObject parent, string name, Vector3 localPosition = default(Vector3))
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = localPosition;
        return go;
    }

    public static BoxCollider Box(this GameObject go, Vector3 size, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    // A HUD button: a GUITexture at a viewport position with a pixel inset, as the scene lays it out.
    public static GameObject Button(string name, float vx, float vy, params Type[] scripts)
    {
        var go = new GameObject(name, typeof(GUITexture), typeof(AudioSource));
        // The position is a viewport position (0..1), as GUITexture uses it.
        go.transform.position = new Vector3(vx, vy, 0);
        // An 80 x 80 inset from the viewport point, which is its lower-left corner.
        go.guiTexture.pixelInset = new Rect(0, 0, 80, 80);
        foreach (var s in scripts) go.AddComponent(s);
        return go;
    }

    public static T Prefab<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        UnityHost.Prefab(go);
        return go.AddComponent<T>();
    }

    // The centre of a GUITexture on screen, as laid out now.
    public static Vector2 Centre(GameObject button)
    {
        var p = button.transform.position;
        var r = button.guiTexture.pixelInset;
        // For (.9, .8) on 1136 x 640: (1022.4 + 40, 512 + 40) = (1062.4, 552).
        return new Vector2(p.x * Screen.width + r.x + r.width / 2, p.y * Screen.height + r.y + r.height / 2);
    }

    public static void Tap(GameObject button)
    {
        var c = Centre(button);
        UnityHost.Tap(c.x, c.y);
    }

    // A finger held on a button for that many frames.
    public static void Hold(GameObject button, int frames)
    {
        var c = Centre(button);
        // The touch is set again before every frame as Stationary.
        for (int i = 0; i < frames; i++) { UnityHost.SetTouches(UnityHost.Touch(c.x, c.y, TouchPhase.Stationary)); UnityHost.Step(); }
    }
}
