// Stand-in for the Unity engine, which can't run here: no rendering, no physics, no sound.
// It holds the members that src/ calls and plays the engine's part (frames, Start/Update,
// Invoke timers, scene loads, messages by name). Each change a player would see is written
// once to the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type required;

        public RequireComponent(Type required)
        {
            this.required = required;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>
        /// The object joins the scene that is loaded now, as the scene's own objects do.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        /// <summary>
        /// Adds the components that T requires first, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.required) == null)
                    AddComponent(r.required);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        internal List<MonoBehaviour> scripts()
        {
            return components.OfType<MonoBehaviour>().ToList();
        }

        /// <summary>
        /// Calls the named method on each script of this object, as the engine does for
        /// OnTriggerStay, OnTriggerExit and OnCollisionEnter.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in scripts())
                Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Calls the named method of this script once, after that many seconds of game time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.pending.Add((Time.time + time, this, methodName));
        }
    }

    public class Transform : Component { }

    public class Rigidbody : Component { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other)
        {
            gameObject = other;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip != null)
                Console.WriteLine(gameObject.name + ": sound " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) == value)
                return;
            values[name] = value;
            Console.WriteLine(gameObject.name + ": " + name + (value ? " on" : " off"));
        }

        public bool GetBool(string name)
        {
            return values.TryGetValue(name, out var value) && value;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get; private set; }

        public static void LoadLevel(string name)
        {
            LoadLevel(BuildSettings.scenes.IndexOf(name));
        }

        /// <summary>
        /// Replaces the current scene's objects and pending Invoke calls with the named scene's.
        /// </summary>
        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= BuildSettings.scenes.Count)
            {
                Console.WriteLine("level " + index + " is not in the build settings");
                return;
            }
            Engine.objects.Clear();
            Engine.pending.Clear();
            loadedLevel = index;
            loadedLevelName = BuildSettings.scenes[index];
            Console.WriteLine("level loaded: " + loadedLevelName);
            if (BuildSettings.builders.TryGetValue(loadedLevelName, out var build))
                build();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The engine's own loop, which the host and the tests call.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(float due, MonoBehaviour target, string method)> pending =
            new List<(float, MonoBehaviour, string)>();

        /// <summary>
        /// Plays one frame: Start once on each enabled script of each active object before its
        /// first Update, then Update, then the Invoke calls that fall due.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var running = objects.Where(o => o.activeSelf).SelectMany(o => o.scripts()).ToList();
            foreach (var script in running)
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in running)
                if (script.started && Runs(script))
                    Call(script, "Update");
            while (true)
            {
                int next = -1;
                for (int i = 0; i < pending.Count; i++)
                    if (pending[i].due <= Time.time && (next < 0 || pending[i].due < pending[next].due))
                        next = i;
                if (next < 0)
                    break;
                var call = pending[next];
                pending.RemoveAt(next);
                if (!Call(call.target, call.method))
                    Console.WriteLine("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
            }
        }

        static bool Runs(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf;
        }

        /// <summary>
        /// Calls a method by name, private ones too; false where the script has none.
        /// </summary>
        internal static bool Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
            return true;
        }
    }
}
