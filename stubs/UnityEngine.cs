// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members this project calls, and the
// engine's part that the start needs. It draws nothing: it prints each change of state with the clock, and
// PlayScene calls Start, then the pending Invoke timers in order of their time. No frame loop, no Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        internal static void Log(string change) => Console.WriteLine($"[{time}s] {change}");
    }

    public class GameObject
    {
        readonly List<Behaviour> components = new List<Behaviour>();
        internal readonly string name;

        public GameObject(string name) { this.name = name; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
            Time.Log($"{name}.SetActive({value})");
        }

        public T GetComponent<T>() where T : Behaviour => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Behaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Behaviour.all.Add(component);
            return component;
        }
    }

    public class Behaviour
    {
        internal static readonly List<Behaviour> all = new List<Behaviour>();
        bool on = true;

        public GameObject gameObject { get; internal set; }

        public bool enabled
        {
            get => on;
            set { on = value; Time.Log($"{gameObject.name}.{GetType().Name}.enabled = {value}"); }
        }
    }

    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value) => Time.Log($"{gameObject.name}.Animator.SetBool({name}, {value})");
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly List<(float time, MonoBehaviour script, string method)> pending = new();

        public void Invoke(string methodName, float time) => pending.Add((Time.time + time, this, methodName));

        public static T FindObjectOfType<T>() where T : Behaviour => all.OfType<T>().FirstOrDefault(c => c.gameObject.activeSelf);

        public static void PlayScene()
        {
            // Start runs here for every MonoBehaviour that was added, whatever its object's
            // activeSelf or its enabled flag. Unity runs Start only once the object is active and
            // the component is enabled.
            foreach (var script in all.OfType<MonoBehaviour>().ToList())
                Call(script, "Start");
            while (pending.Count > 0)
            {
                var next = pending.OrderBy(p => p.time).First();
                pending.Remove(next);
                Time.time = next.time;
                Call(next.script, next.method);
            }
        }

        static void Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Values live in memory for this run only, while Unity's PlayerPrefs keeps them across
        /// sessions.
        /// </summary>
        public static void SetInt(string key, int value) => ints[key] = value;

        public static int GetInt(string key) => ints.GetValueOrDefault(key);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { }
}
