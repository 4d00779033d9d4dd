// The start: plays the Unity engine's part for the game. It builds the build's scenes, runs the
// frames, and reads commands typed on standard input; each command but prefs is followed by one
// frame with no input, whose screen is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>How many custom styles each skin has: as many as its script indexes.</summary>
    static readonly Dictionary<string, int> StyleCounts = new Dictionary<string, int>
    {
        ["mainMenu.MainMenuGUI"] = 10,
        ["mainMenu.levelMenu"] = 17,
        ["CarMovementScript.NewGUI"] = 12,
        ["GUIGraphicsControlls.NewGUI"] = 6,
    };

    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        Engine.Reset();
        Engine.Build[0] = ("mainMenu", MainMenu);
        for (int level = 1; level <= 15; level++)
            Engine.Build[level + 1] = ("level" + level, Level);
        Application.LoadLevel(0);
        Engine.Frame();
        Show();
        string line;
        while (!Engine.Quit && (line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            switch (words[0])
            {
                case "tap": Engine.Frame(click: Point(words)); break;
                case "key": Engine.Frame(key: Enum.Parse<KeyCode>(words[1])); break;
                case "touch": Engine.Frame(touches: new Touch { position = Point(words) }); break;
                case "hit": Engine.Collide(words[1]); break;
                case "wait":
                    for (int frame = (int)Math.Round(Number(words[1]) / 0.02f); frame > 0; frame--)
                        Engine.Frame();
                    break;
                case "prefs":
                    foreach (KeyValuePair<string, object> pref in Engine.Prefs)
                        Console.WriteLine(pref.Key + " " + pref.Value);
                    continue;
                default: Console.WriteLine("unknown command: " + line); continue;
            }
            if (!Engine.Quit)
                Show();
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static Vector2 Point(string[] words)
    {
        return new Vector2(Number(words[1]), Number(words[2]));
    }

    static void Show()
    {
        Engine.Frame();
        Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
        foreach (string drawn in Engine.Drawn)
            Console.WriteLine(drawn);
    }

    static void MainMenu()
    {
        GameObject menu = new GameObject("Main Menu");
        menu.AddComponent<AudioSource>();
        Add<mainMenu>(menu);
    }

    static void Level()
    {
        GameObject truck = new GameObject("Truck") { tag = "Player" };
        truck.AddComponent<Rigidbody>();
        Add<CarMovementScript>(truck);
        Add<LevelLogics>(truck);
        Add<CollisionsCript>(new GameObject("Truck Top"));
        new GameObject("RCC Canvas").AddComponent<Canvas>();
        Add<GUIGraphicsControlls>(new GameObject("Controls"));
    }

    /// <summary>
    /// Adds a script with blank placeholders in the fields that the inspector fills: each texture
    /// named after its field, each skin's styles after script, field and index.
    /// </summary>
    static void Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
    {
        T script = gameObject.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            string id = typeof(T).Name + "." + field.Name;
            if (field.FieldType == typeof(Texture2D))
                field.SetValue(script, new Texture2D { name = field.Name });
            if (field.FieldType == typeof(GUISkin))
                field.SetValue(script, new GUISkin { customStyles = Enumerable.Range(0, StyleCounts[id]).Select(i => new GUIStyle { name = id + "[" + i + "]" }).ToArray() });
        }
    }
}
