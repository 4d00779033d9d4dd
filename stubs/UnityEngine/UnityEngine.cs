// Stand-in for the Unity engine: a plain version of the members that the game's scripts call,
// with no renderer, physics or audio. What it does is written to the console as a log line.
// The scene list and the frame loop are in Engine.cs beside this file.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.Active().SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        /// <summary>
        /// Read-only in this stub, unlike Unity, where a component's tag can also be set and then
        /// sets its game object's tag.
        /// </summary>
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        RigidbodyConstraints current;
        public RigidbodyConstraints constraints
        {
            get { return current; }
            set { current = value; Console.WriteLine(gameObject.name + " constraints " + value); }
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public class AudioSource : Component
    {
        public void Play() { Console.WriteLine(gameObject.name + " AudioSource Play"); }
        public void Pause() { Console.WriteLine(gameObject.name + " AudioSource Pause"); }
    }

    public class Texture2D : Object { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public float fixedWidth;
    }

    public enum TextAnchor { MiddleCenter = 4 }

    public struct Color
    {
        public float r, g, b, a;
        public static Color green { get { return new Color { g = 1, a = 1 }; } }
        public static Color blue { get { return new Color { b = 1, a = 1 }; } }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return $"{Math.Round(x)},{Math.Round(y)} {Math.Round(width)}x{Math.Round(height)}";
        }
    }

    /// <summary>
    /// IMGUI as a click sees it: a button takes the frame's click when it holds it, and every
    /// texture and button drawn is recorded in Engine.Drawn.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Engine.Drawn.Add("texture " + image.name + " " + position);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add("button " + style.name + " " + position);
            if (Engine.Click is Vector2 click && position.Contains(click))
            {
                Engine.Click = null;
                return true;
            }
            return false;
        }
    }

    public static class GUILayout
    {
        /// <summary>
        /// Only records its text and always returns false in this stub, whereas Unity's
        /// GUILayout.Button lays the button out and returns true on the frame it is clicked.
        /// </summary>
        public static bool Button(string text, GUIStyle style)
        {
            Engine.Drawn.Add(text);
            return false;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 screen in this stub; in Unity these are read-only and give the size
        /// of the actual window.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory while the program runs, in Engine.Prefs.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            return Engine.Prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value) { Engine.Prefs[key] = value; }
        public static void SetString(string key, string value) { Engine.Prefs[key] = value; }
        public static bool HasKey(string key) { return Engine.Prefs.ContainsKey(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            if (Engine.Build.ContainsKey(index))
                Engine.Pending = index;
            else
                Console.WriteLine("scene " + index + " is not in the build");
        }

        public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.Quit = true;
        }
    }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static bool GetKey(KeyCode key) { return Engine.Key == key; }
    }
}
