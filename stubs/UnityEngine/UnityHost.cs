// Stand-in for the Unity player itself: the level's objects and the player loop that calls the scripts
// (Awake, Start, FixedUpdate, physics, Update, coroutines, Invoke, LateUpdate, OnGUI, destruction).
// UnityHost has no counterpart in Unity: it is what the host (the example or a test) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class UnityHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
        internal static bool running;
        static float fixedTime;

        /// <summary>Seconds of one frame (one fixed step too), before Time.timeScale.</summary>
        public const float frameTime = 0.02f;
        /// <summary>Exceptions thrown by the scripts' messages, logged as Unity logs them.</summary>
        public static readonly List<Exception> loggedExceptions = new List<Exception>();
        /// <summary>What OnGUI drew in the last frame: a texture or a label's text, and where.</summary>
        public static readonly List<KeyValuePair<Rect, object>> drawn = new List<KeyValuePair<Rect, object>>();
        /// <summary>The last address Application.OpenURL opened.</summary>
        public static string openedURL;
        /// <summary>Called after Application.LoadLevel ends the old level: the host builds the new level's objects.</summary>
        public static Action<string> levelBuilder;

        /// <summary>Sets the phone's screen size and device.</summary>
        public static void SetScreen(int width, int height, iPhoneGeneration generation = iPhoneGeneration.Unknown)
        {
            Screen.width = width; Screen.height = height; iPhoneSettings.generation = generation;
        }

        /// <summary>Sets the touches of the next frame (they last that one frame) and the accelerometer.</summary>
        public static void SetTouches(params Touch[] touches) { Input.nextTouches = touches; }
        public static void SetAcceleration(Vector3 acceleration) { Input.acceleration = acceleration; }

        /// <summary>A touch at a screen point (pixels from the bottom left).</summary>
        public static Touch Touch(float x, float y, TouchPhase phase = TouchPhase.Began)
        {
            return new Touch { position = new Vector2(x, y), phase = phase };
        }

        /// <summary>A prefab: kept out of the level, it does not run; its clones do.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (var t in AllTransforms(go.transform)) { t.gameObject.prefab = true; objects.Remove(t.gameObject); }
            return go;
        }

        /// <summary>Ends every object, kept ones and prefabs too, and starts a new level of that name at time 0.</summary>
        public static void NewLevel(string levelName)
        {
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear();
            loggedExceptions.Clear(); drawn.Clear(); openedURL = null; PlayerPrefs.DeleteAll();
            running = false; Time.time = Time.levelStart = 0; Time.timeScale = 1; AudioListener.pause = false; AudioListener.volume = 1;
            Input.nextTouches = null; Input.touches = new Touch[0]; Input.acceleration = new Vector3(0, 0, -1);
            Application.loadedLevelName = levelName;
        }

        /// <summary>Runs frames of the player loop.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }
        /// <summary>Runs frames for that many seconds of unscaled time.</summary>
        public static void Run(float seconds) { Step((int)Math.Ceiling(seconds / frameTime - 1e-4)); }

        /// <summary>A one-frame tap at a screen point.</summary>
        public static void Tap(float x, float y) { SetTouches(Touch(x, y)); Step(); }

        static void Frame()
        {
            running = true;
            Input.NextFrame();
            // Every frame here lasts exactly frameTime times Time.timeScale, 0.02 seconds at scale
            // 1, whereas a Unity player's frame time varies with the device.
            float dt = frameTime * Time.timeScale;
            Time.deltaTime = dt;
            Time.time += dt;
            // Advances by one whole frameTime whatever the wall clock did; Unity's
            // realtimeSinceStartup reads real time.
            Time.realtimeSinceStartup += frameTime;
            WakeAll();
            // Fixed steps of Time.fixedDeltaTime in scaled time, as many as the frame's time holds.
            for (fixedTime += dt; fixedTime >= Time.fixedDeltaTime - 1e-6f; fixedTime -= Time.fixedDeltaTime)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                ForEachScript("FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
            }
            Time.deltaTime = dt;
            ForEachScript("Update");
            // A due Invoke is called even when its script has been destroyed meanwhile; Unity
            // cancels the pending Invoke calls of a destroyed MonoBehaviour.
            foreach (var inv in invokes.Where(v => v.Key <= Time.time).ToList()) { invokes.Remove(inv); inv.Value(); }
            // A coroutine started during this frame's Update that yielded null resumes here in the
            // same frame, since StartCoroutine already ran it to its first yield; Unity resumes it
            // only after the next frame's Update.
            RunCoroutines();
            ForEachScript("LateUpdate");
            drawn.Clear();
            // Sent once a frame; Unity sends OnGUI at least twice a frame, for layout and repaint,
            // and again for input events.
            ForEachScript("OnGUI");
            Application.FinishLoad();
            foreach (var d in destroyQueue.Where(d => d.Value <= Time.time + 1e-5f).ToList()) { destroyQueue.Remove(d); DestroyNow(d.Key); }
            objects.RemoveAll(o => o.destroyed);
            coroutines.RemoveAll(c => c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy);
        }

        static IEnumerable<MonoBehaviour> LiveScripts()
        {
            return objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(m => !m.destroyed);
        }

        static void WakeAll()
        {
            foreach (var m in LiveScripts().ToList()) Wake(m);
            foreach (var m in LiveScripts().Where(m => !m.started && m.enabled && m.awoken).ToList())
            {
                m.started = true;
                Call(m, "Start", null);
            }
        }

        internal static void Wake(Component c)
        {
            var m = c as MonoBehaviour;
            if (m == null || m.awoken || m.gameObject.prefab || !m.gameObject.activeInHierarchy) return;
            m.awoken = true;
            Call(m, "Awake", null);
        }

        static void ForEachScript(string message)
        {
            foreach (var m in LiveScripts().ToList())
                if (m.enabled && m.started && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, message, null);
        }

        static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> methodCache = new Dictionary<Tuple<Type, string>, MethodInfo[]>();

        /// <summary>Calls a script's message by name, whatever its access; one returning IEnumerator runs as a coroutine.</summary>
        internal static object Call(MonoBehaviour m, string name, object arg, bool asCoroutine = true)
        {
            var key = Tuple.Create(m.GetType(), name);
            MethodInfo[] methods;
            if (!methodCache.TryGetValue(key, out methods))
            {
                var found = new List<MethodInfo>();
                for (var t = m.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    found.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name));
                methodCache[key] = methods = found.ToArray();
            }
            var method = methods.FirstOrDefault(x => x.GetParameters().Length == 1 && arg != null && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
                ?? methods.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (method == null) return null;
            try
            {
                var result = method.Invoke(m, method.GetParameters().Length == 1 ? new[] { arg } : null);
                if (asCoroutine && result is IEnumerator) return StartCoroutine(m, (IEnumerator)result);
                return result;
            }
            catch (TargetInvocationException e) { Log(e.InnerException); return null; }
        }

        static void Log(Exception e)
        {
            loggedExceptions.Add(e);
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            Advance(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) continue;
                var w = c.waitingFor;
                if (w is float && Time.time + 1e-5f < (float)w) continue;
                if (w is Coroutine && !((Coroutine)w).done) continue;
                if (w is AsyncOperation && !((AsyncOperation)w).isDone) continue;
                Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            c.waitingFor = null;
            while (c.stack.Count > 0)
            {
                bool more;
                try { more = c.stack.Peek().MoveNext(); }
                catch (Exception e) { Log(e); c.stack.Clear(); break; }
                if (!more) { c.stack.Pop(); continue; }
                var y = c.stack.Peek().Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) c.waitingFor = Time.time + ((WaitForSeconds)y).seconds;
                else c.waitingFor = y;
                return;
            }
            c.done = true;
        }

        internal static IEnumerable<Transform> AllTransforms(Transform t)
        {
            yield return t;
            foreach (var c in t.children.ToList())
                foreach (var d in AllTransforms(c)) yield return d;
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            var go = obj as GameObject;
            if (go == null)
            {
                var comp = (Component)obj;
                // Destroying a Transform here ends its whole object; Unity refuses to destroy a
                // Transform and logs an error instead.
                if (comp is Transform) { DestroyNow(comp.gameObject); return; }
                if (comp is MonoBehaviour && ((MonoBehaviour)comp).awoken) Call((MonoBehaviour)comp, "OnDestroy", null);
                comp.destroyed = true;
                comp.gameObject.components.Remove(comp);
                return;
            }
            foreach (var t in AllTransforms(go.transform).Reverse().ToList())
            {
                foreach (var m in t.gameObject.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToList()) Call(m, "OnDestroy", null);
                foreach (var c in t.gameObject.components) c.destroyed = true;
                t.gameObject.destroyed = true;
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        /// <summary>Instantiate: clones the object with its children and components; references inside it point at the clone.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            var clone = CloneTree(srcGo.transform, null, map, pairs).gameObject;
            clone.name = srcGo.name + "(Clone)";
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            if (position.HasValue) { clone.transform.position = position.Value; clone.transform.rotation = rotation.Value; }
            foreach (var t in AllTransforms(clone.transform)) objects.Add(t.gameObject);
            foreach (var t in AllTransforms(clone.transform).ToList())
                foreach (var c in t.gameObject.components.ToList()) Wake(c);
            return (Object)map[original];
        }

        static Transform CloneTree(Transform src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = (GameObject)Activator.CreateInstance(typeof(GameObject), true);
            objects.Remove(go);
            go.name = src.name; go.tag = src.tag; go.layer = src.gameObject.layer; go.activeSelf = src.gameObject.activeSelf;
            go.components.Clear();
            map[src.gameObject] = go;
            foreach (var c in src.gameObject.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = go;
                go.components.Add(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            var t = go.transform;
            t.localPosition = src.localPosition; t.localRotation = src.localRotation; t.localScale = src.localScale;
            if (parent != null) { parent.children.Add(t); typeof(Transform).GetField("parentT", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, parent); }
            foreach (var child in src.children) CloneTree(child, t, map, pairs);
            return t;
        }

        // Engine components copy all their state; scripts copy what Unity serializes (public or [SerializeField], not [NonSerialized]).
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            bool script = src is MonoBehaviour;
            for (var type = src.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.Name == "go" || f.Name == "children" || f.Name == "parentT" || f.Name == "awoken" || f.Name == "started") continue;
                    if (script && type != typeof(Behaviour) && type != typeof(MonoBehaviour) && (f.IsNotSerialized || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value != null && map.TryGetValue(value, out mapped)) return mapped;
            // Only arrays are walked for references into the cloned tree; a reference held inside
            // a List or a nested serializable class is not remapped, whereas Unity's serialization
            // remaps those too.
            var arr = value as Array;
            if (arr != null)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            // Any other value, a List included, stays the original's own instance, so clone and
            // original share it, where Unity would give the clone its own copy.
            return value;
        }
    }

    public class SerializeField : Attribute { }
}
