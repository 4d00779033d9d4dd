// Stand-in for the Unity engine's part of running the scripts: the build's scene list, scene
// loads at the end of a frame, and frames that call Start, Update and OnGUI as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class Engine
    {
        /// <summary>The build's scenes: build index, name, and what creates its objects.</summary>
        public static readonly Dictionary<int, (string name, Action create)> Build = new Dictionary<int, (string, Action)>();
        public static readonly SortedDictionary<string, object> Prefs = new SortedDictionary<string, object>();
        /// <summary>What the last frame drew, in draw order.</summary>
        public static readonly List<string> Drawn = new List<string>();
        public static bool Quit;
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static Vector2? Click;
        internal static KeyCode? Key;
        internal static int? Pending;
        static bool sceneStart;

        public static void Reset()
        {
            Objects.Clear();
            Pending = null;
            Quit = false;
        }

        internal static IEnumerable<GameObject> Active()
        {
            return Objects.Where(o => o.activeSelf).ToList();
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> objects)
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        /// <summary>Calls a script's method by name, private or public, as Unity does.</summary>
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        /// <summary>
        /// One frame of 0.02 s with the given input: Start on each script that has not started,
        /// then Update, then OnGUI, in the order the objects and components were created; then a
        /// pending scene load. The first frame of a scene takes no time, so it shows the timers
        /// at their start.
        /// </summary>
        public static void Frame(Vector2? click = null, KeyCode? key = null, params Touch[] touches)
        {
            Click = click;
            Key = key;
            Input.touches = touches;
            Time.deltaTime = sceneStart ? 0 : 0.02f;
            sceneStart = false;
            Drawn.Clear();
            foreach (MonoBehaviour script in Scripts(Active()).Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts(Active()))
                Call(script, "Update");
            foreach (MonoBehaviour script in Scripts(Active()))
                Call(script, "OnGUI");
            if (Pending is int index)
                Load(index);
        }

        static void Load(int index)
        {
            Pending = null;
            foreach (MonoBehaviour script in Scripts(Objects))
                Call(script, "OnDestroy");
            Objects.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = Build[index].name;
            Console.WriteLine("loaded scene " + index + " " + Build[index].name);
            Build[index].create();
            sceneStart = true;
        }

        /// <summary>Calls OnCollisionEnter on every script of the active objects, with a collider of that tag.</summary>
        public static void Collide(string tag)
        {
            GameObject other = new GameObject(tag) { tag = tag };
            Objects.Remove(other);
            Collision collision = new Collision { collider = other.AddComponent<Collider>() };
            foreach (MonoBehaviour script in Scripts(Active()))
                Call(script, "OnCollisionEnter", collision);
        }
    }
}

namespace UnityEngine.UI
{
    public class Canvas : Component { }
}
