// A stand-in for the Unity engine, not the engine: only the members that src/ calls, done plainly so
// that the scripts build and run outside Unity. Engine, at the top, does the host's part: Awake, Start,
// Update, Invoke and scene loads. Calls whose effect a player would see, hear or keep print one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What Unity does with the current scene's objects, done plainly, one frame at a time.
    /// </summary>
    public static class Engine
    {
        /// <summary>Set by the host: builds scene n when Application.LoadLevel(n) runs.</summary>
        public static Action<int> BuildScene;
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static float scaledTime;

        public static bool InvokePending { get { return invokes.Count > 0; } }

        /// <summary>
        /// Advances scaled time by dt x Time.timeScale, runs the Invokes whose time has come, then Start
        /// before the first Update and Update for each enabled behaviour on an active object.
        /// </summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            scaledTime += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.due <= scaledTime).OrderBy(i => i.due).ToList())
            {
                // A scene load in an earlier Invoke has ended the rest.
                if (invokes.Remove(due)) Call(due.target, due.method);
            }
            foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (!behaviour.enabled || !behaviour.gameObject.activeSelf || !objects.Contains(behaviour.gameObject)) continue;
                if (started.Add(behaviour)) Call(behaviour, "Start");
                Call(behaviour, "Update");
            }
        }

        /// <summary>Runs a script's method by name, private ones included, as Invoke and animation events do.</summary>
        public static void Call(MonoBehaviour target, string method)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (found != null) found.Invoke(target, null);
        }

        /// <summary>Ends the current scene's objects and their pending Invokes.</summary>
        public static void EndScene()
        {
            objects.Clear();
            started.Clear();
            invokes.Clear();
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add((target, method, scaledTime + delay));
        }
    }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool isActive = true;

        /// <summary>A new object belongs to the current scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return isActive; } }

        public bool active { get { return isActive; } set { isActive = value; } }

        public void SetActive(bool value) { isActive = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour) Engine.Call(component as MonoBehaviour, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.activeSelf && o.tag == tag); }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        /// <summary>Moves at most maxDistanceDelta toward target, never past it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("Debug.Log(" + message + ")"); }
    }

    /// <summary>Prefs kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return saved.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
            Console.WriteLine("PlayerPrefs.SetInt(" + key + ", " + value + ")");
        }

        public static void Save() { }
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            Console.WriteLine("Application.LoadLevel(" + index + ")");
            Engine.EndScene();
            loadedLevel = index;
            if (Engine.BuildScene != null) Engine.BuildScene(index);
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { Console.WriteLine("Animator.SetTrigger(" + name + ")"); }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { Console.WriteLine("AudioSource.PlayOneShot(" + clip.name + ")"); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePosition = 1, FreezeRotationX = 2, FreezeRotationY = 4, FreezeRotationZ = 8 }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
