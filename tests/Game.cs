using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

// The game's scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh, as example/ runs it, and returns all that it printed.</summary>
static class Game
{
    /// <summary>Play, then the first slot of the level picker.</summary>
    public const string ToLevel1 = "tap 1000 200\ntap 100 200\n";
    public static readonly string Google = "Google interstitial " + AdService.g_interstial_ad_id2;
    public static readonly string AudienceNetwork = "Audience Network interstitial " + AdService.f_interstial_ad_id2;
    /// <summary>What a scene's menu or level prints as it is unloaded: both its interstitials are released.</summary>
    public static readonly string Released = Google + " destroyed\n" + AudienceNetwork + " disposed\n";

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

    public static int Count(string output, string text)
    {
        return output.Split(text).Length - 1;
    }
}
