// Stand-in for Unity's engine services (UnityEngine): time, touch input, screen and device, levels, preferences,
// GUI textures and drawing, cameras, renderers, audio and animation, as plain state the scripts read and set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Read-only here and fixed at UnityHost.frameTime; Unity lets scripts set
        /// Time.fixedDeltaTime.
        /// </summary>
        public static float fixedDeltaTime { get { return UnityHost.frameTime; } }
        public static float time { get; internal set; }
        public static float timeScale = 1;
        public static float realtimeSinceStartup { get; internal set; }
        internal static float levelStart;
        public static float timeSinceLevelLoad { get { return time - levelStart; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    // A phone's touch screen: the first touch also drives the mouse, as Unity does on a phone.
    public static class Input
    {
        internal static Touch[] nextTouches;
        static bool mouseDown;
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static Vector3 acceleration { get; internal set; } = new Vector3(0, 0, -1);
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

        internal static void NextFrame()
        {
            touches = nextTouches ?? new Touch[0];
            nextTouches = null;
            mouseDown = touches.Length > 0 && touches[0].phase == TouchPhase.Began;
            if (touches.Length > 0) mousePosition = touches[0].position;
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1136;
        public static int height { get; internal set; } = 640;
    }

    public enum iPhoneGeneration
    {
        Unknown, iPhone, iPhone3G, iPhone3GS, iPodTouch1Gen, iPodTouch2Gen, iPodTouch3Gen, iPad1Gen, iPhone4, iPodTouch4Gen,
        iPad2Gen, iPhone4S, iPad3Gen, iPhone5, iPodTouch5Gen, iPadMini1Gen, iPad4Gen, iPhoneUnknown, iPadUnknown, iPodTouchUnknown
    }

    public static class iPhoneSettings
    {
        public static iPhoneGeneration generation { get; internal set; }
    }

    public static class QualitySettings
    {
        public static int antiAliasing;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only, so values end with the process and NewLevel clears them; Unity
        /// keeps PlayerPrefs on the device between runs.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static string GetString(string key, string defaultValue = "") { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string level;
        public bool isDone { get; internal set; }
        /// <summary>
        /// Jumps from 0 to 1 when the load ends; Unity reports progress in between.
        /// </summary>
        public float progress { get { return isDone ? 1 : 0; } }
    }

    // LoadLevel ends the level's objects but those kept with DontDestroyOnLoad; the host builds the new ones.
    public static class Application
    {
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) { loading.Add(new AsyncOperation { level = name }); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation { level = name };
            loading.Add(op);
            return op;
        }
        /// <summary>
        /// Only records the address; nothing is opened, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) { UnityHost.openedURL = url; }

        // At the end of the frame that asked for it, as Unity does.
        internal static void FinishLoad()
        {
            if (loading.Count == 0) return;
            var op = loading.Last();
            loading.Clear();
            foreach (var go in UnityHost.objects.ToList())
                if (go.transform.parent == null && !go.keptOnLoad) UnityHost.DestroyNow(go);
            UnityHost.objects.RemoveAll(o => o.destroyed);
            loadedLevelName = op.level;
            Time.levelStart = Time.time;
            op.isDone = true;
            UnityHost.running = false;
            if (UnityHost.levelBuilder != null) UnityHost.levelBuilder(op.level);
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(string name) { this.name = name; }
    }
    public class Mesh : Object { }
    public class MeshFilter : Component { public Mesh mesh; }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
        public readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffsets[propertyName] = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { textureScales[propertyName] = scale; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }
    public class MeshRenderer : Renderer { }

    public class GUIElement : Behaviour
    {
        // The element's rectangle: its pixel inset placed at the object's position in viewport units times the screen size.
        public bool HitTest(Vector3 screenPosition)
        {
            return ScreenRect().Contains(screenPosition);
        }
        internal virtual Rect ScreenRect() { return new Rect(); }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.gray;
        public Rect pixelInset;
        internal override Rect ScreenRect()
        {
            var p = transform.position;
            // The transform's scale is ignored; Unity also adds localScale times the screen size
            // to the rectangle's size.
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUISkin : Object { }

    // OnGUI's drawing is recorded in UnityHost.drawn.
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static void DrawTexture(Rect position, Texture image) { UnityHost.drawn.Add(new KeyValuePair<Rect, object>(position, image)); }
        /// <summary>
        /// scaleMode, alphaBlend and imageAspect are ignored: the texture is recorded for the whole
        /// rectangle, where Unity may crop or letterbox it.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
        public static void Label(Rect position, string text) { UnityHost.drawn.Add(new KeyValuePair<Rect, object>(position, text)); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float orthographicSize = 5;
        public float[] layerCullDistances = new float[32];

        // The enabled camera of an active object tagged MainCamera.
        public static Camera main
        {
            get
            {
                return UnityHost.objects.Where(o => !o.destroyed && o.activeInHierarchy && o.tag == "MainCamera")
                    .Select(o => o.camera).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        // Perspective projection: pixels from the bottom left, z the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * local.z;
            float aspect = (float)Screen.width / Screen.height;
            if (Math.Abs(h) < 1e-6f) h = 1e-6f;
            return new Vector3((local.x / (h * aspect) + 1) / 2 * Screen.width, (local.y / h + 1) / 2 * Screen.height, local.z);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, even past the clip's length, and nothing is heard;
        /// Unity's turns false when a clip that does not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public int layer;
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                // An unknown name makes a new state here; Unity's indexer gives null for a clip
                // the component lacks.
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }
}
