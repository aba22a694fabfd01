// Stand-in for the game engine, which is not rebuilt here: the members that src/ and the host use,
// with the rules the scripts rely on, and Engine.Frame, the host's call that runs one frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Takes effect at the end of the frame and takes the children too.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.destroyed.Add(obj);
        }

        /// <summary>
        /// Keeps a root object, with its children, across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target)
        {
            Engine.kept.Add(target);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        /// <summary>
        /// Finds any live object by name, children included.
        /// </summary>
        public static GameObject Find(string name)
        {
            return live.Find(g => g.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Adds the components that T requires first; a MonoBehaviour's Awake runs at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(c => required.type.IsInstanceOfType(c)))
                    AddComponent(required.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        /// <summary>
        /// Calls the named method, private ones too, on each MonoBehaviour of this object, passing
        /// value to a method that takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
                behaviour.Call(methodName, value);
        }

        internal bool IsUnder(GameObject root)
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject == root)
                    return true;
            return false;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        /// <summary>
        /// Setting it to false calls OnDisable.
        /// </summary>
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool was = isEnabled;
                isEnabled = value;
                if (was && !value)
                    Call("OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Calls the named method once time seconds have passed, never on a destroyed object.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Plain numbers, never wrapped.
        /// </summary>
        public Vector3 eulerAngles;

        /// <summary>
        /// World position: the parent's position plus localPosition; rotation and scale are ignored.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return (x, y, z).GetHashCode(); }
        public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
        public int sortingOrder;
    }

    public class Material
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Vector2 GetTextureOffset(string name)
        {
            offsets.TryGetValue(name, out Vector2 offset);
            return offset;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }
    }

    [RequireComponent(typeof(Renderer))]
    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }

    public class Animator : Behaviour { }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        /// <summary>
        /// A screen point is the same world point.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length)
        {
            return t - (float)Math.Floor(t / length) * length;
        }
    }

    /// <summary>
    /// The engine's log is standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// Writes its labels and buttons; Button is true only in the pass in which the host clicks it.
    /// </summary>
    public static class GUILayout
    {
        internal static string clicked;

        public static void Label(string text) { Console.WriteLine(text); }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }

        public static bool Button(string text)
        {
            Console.WriteLine("[" + text + "]");
            return text == clicked;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    /// <summary>
    /// The host's side of the engine.
    /// </summary>
    public static class Engine
    {
        internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<GameObject> kept = new List<GameObject>();
        internal static string sceneToLoad;

        /// <summary>
        /// Runs one frame of the given length: Start where due, physics, Update, OnGUI (the host
        /// clicks the button whose text is click), the Invokes that fall due, then the destroys and
        /// the scene load.
        /// </summary>
        public static void Frame(float seconds, string click = null)
        {
            Time.time += seconds;
            List<MonoBehaviour> behaviours = GameObject.live.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.enabled && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }

            // Physics: enabled BoxColliders on two objects whose 1 by 1 boxes overlap in x and y.
            List<BoxCollider> colliders = GameObject.live.SelectMany(g => g.GetComponents<BoxCollider>()).Where(c => c.enabled).ToList();
            List<(BoxCollider, BoxCollider)> contacts = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
                    if (colliders[i].gameObject != colliders[j].gameObject && Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1)
                        contacts.Add((colliders[i], colliders[j]));
                }
            foreach ((BoxCollider first, BoxCollider second) in contacts)
            {
                first.gameObject.SendMessage("OnTriggerStay", second);
                second.gameObject.SendMessage("OnTriggerStay", first);
            }

            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.enabled && behaviour.started)
                    behaviour.Call("Update");
            GUILayout.clicked = click;
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.enabled && behaviour.started)
                    behaviour.Call("OnGUI");
            GUILayout.clicked = null;

            foreach ((MonoBehaviour behaviour, string method, float due) invoke in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.behaviour.gameObject.destroyed)
                    invoke.behaviour.Call(invoke.method);
            }

            foreach (GameObject gone in destroyed)
                Remove(g => g.IsUnder(gone));
            destroyed.Clear();
            if (sceneToLoad != null)
            {
                Remove(g => !kept.Exists(k => k.transform.parent == null && g.IsUnder(k)));
                SceneManagement.SceneManager.lastLoadedScene = sceneToLoad;
                sceneToLoad = null;
            }
        }

        static void Remove(Predicate<GameObject> match)
        {
            foreach (GameObject gone in GameObject.live.FindAll(match))
                gone.destroyed = true;
            GameObject.live.RemoveAll(match);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The name of the scene last loaded, for the host.
        /// </summary>
        public static string lastLoadedScene { get; internal set; }

        /// <summary>
        /// Takes effect at the end of the frame: every root object but those kept by
        /// DontDestroyOnLoad is destroyed with its children.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.EventSystems { }

namespace UnityEngine.UI { }
