using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

// The game's scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh, as example/ runs it, and returns all that it printed.</summary>
static class Game
{
    public static string Play(string commands, params (string key, object value)[] prefs)
    {
        Engine.Prefs.Clear();
        foreach (var (key, value) in prefs)
            Engine.Prefs[key] = value;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Run(new StringReader(commands));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>The last screen printed.</summary>
    public static string LastScreen(string output)
    {
        return output.Substring(output.LastIndexOf("\nscene ") + 1);
    }
}
