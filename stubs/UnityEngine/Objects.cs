// Stand-in for Unity's object model (UnityEngine): Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
// Objects live in the level that UnityHost keeps; UnityHost runs the player loop over them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;
        public virtual string name { get { return objName; } set { objName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static Object Instantiate(Object original) { return UnityHost.Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return UnityHost.Clone(original, position, rotation); }
        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { if (obj != null) UnityHost.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
        public static void DestroyObject(Object obj) { Destroy(obj, 0); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, keptOnLoad, prefab;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            AddComponent<Transform>();
            foreach (var t in components) AddComponent(t);
            UnityHost.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        /// <summary>
        /// Only sets the flag: no OnEnable or OnDisable is sent, and scripts on an object activated
        /// mid-frame get Awake at the start of the next frame, not at once as in Unity.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public bool CompareTag(string t) { return tag == t; }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            // Outside the player loop Awake waits for the next frame; Unity sends it inside
            // AddComponent.
            if (UnityHost.running) UnityHost.Wake(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            // A name that no script defines is ignored silently; Unity's SendMessage by default
            // logs an error when nothing receives it.
            foreach (var c in components.OfType<MonoBehaviour>().ToArray()) UnityHost.Call(c, methodName, value);
        }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        // Active objects only, as in Unity; a name with '/' is a path from a root.
        public static GameObject Find(string name)
        {
            foreach (var go in UnityHost.objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (name.Contains("/"))
                {
                    var parts = name.Trim('/').Split('/');
                    if (go.name == parts[0] && go.transform.parent == null)
                    {
                        var t = go.transform.Find(string.Join("/", parts.Skip(1)));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                }
                else if (go.name == name) return go;
            }
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return UnityHost.objects.Where(go => !go.destroyed && go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool active { get { return go.active; } set { go.active = value; } }
        public bool CompareTag(string t) { return go.CompareTag(t); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Collider collider { get { return go.collider; } }
        public Renderer renderer { get { return go.renderer; } }
        public Camera camera { get { return go.camera; } }
        public AudioSource audio { get { return go.audio; } }
        public GUITexture guiTexture { get { return go.guiTexture; } }
        public GUIText guiText { get { return go.guiText; } }
        public Animation animation { get { return go.animation; } }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: switching it sends no OnEnable or OnDisable, unlike Unity's enabled
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class Transform : Component
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                // World position and rotation survive the change but world scale does not, which
                // Unity keeps too.
                Vector3 p = position; Quaternion r = rotation;
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
                position = p; rotation = r;
            }
        }
        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public Transform GetChild(int i) { return children[i]; }
        public void DetachChildren() { foreach (var c in children.ToList()) c.parent = null; }
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (var part in name.Split('/'))
            {
                t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        /// <summary>
        /// Ignores scale at every level, unlike Unity's, so a child of a scaled parent sits where
        /// an unscaled parent would put it; position and InverseTransformPoint share this.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }
        public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
    }

    public class Coroutine
    {
        internal bool done;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal MonoBehaviour owner;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public bool useGUILayout = true;

        public Coroutine StartCoroutine(IEnumerator routine) { return UnityHost.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            return StartCoroutine((IEnumerator)UnityHost.Call(this, methodName, value, false));
        }
        public void StopAllCoroutines() { foreach (var c in UnityHost.coroutines) if (c.owner == this) c.done = true; }
        public void Invoke(string methodName, float time)
        {
            UnityHost.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => UnityHost.Call(this, methodName, null)));
        }
        public static void print(object message) { Debug.Log(message); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
