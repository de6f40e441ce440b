/*
 * Starts the game afresh for each test, as a new process would, and plays it with the commands
 * of examples/Play (tap, send, key, wait, pause, resume) and the sections of its walkthrough.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs");

    public static void Begin(string platform = "LinuxPlayer", string language = "English", string screen = null, string adResult = null)
    {
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
        Environment.SetEnvironmentVariable("UNITY_LANGUAGE", language);
        Environment.SetEnvironmentVariable("UNITY_SCREEN", screen);
        Environment.SetEnvironmentVariable("UNITY_ADS_RESULT", adResult);
        Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "2026");
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Prefs);
        File.Delete(Prefs);
        Restart();
    }

    /// <summary>A new process on the same machine: the saved PlayerPrefs stay.</summary>
    public static void Restart()
    {
        typeof(AnalyticsManager).GetField("created", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        Player.Start();
    }

    public static void Run(params string[] lines)
    {
        foreach (var line in lines) Program.Run(line);
    }

    /// <summary>The walkthrough's sections, each a comment and the commands under it.</summary>
    static List<Tuple<string, List<string>>> Sections()
    {
        var sections = new List<Tuple<string, List<string>>>();
        foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "walkthrough.txt")))
        {
            if (line.StartsWith("#") && (sections.Count == 0 || sections.Last().Item2.Count > 0)) sections.Add(Tuple.Create(line, new List<string>()));
            else if (!line.StartsWith("#")) sections.Last().Item2.Add(line);
        }
        return sections;
    }

    /// <summary>Plays the walkthrough's sections whose comments begin with these words.</summary>
    public static void Play(params string[] sections)
    {
        foreach (var name in sections) Run(Sections().Single(s => s.Item1.StartsWith("# " + name)).Item2.ToArray());
    }

    /// <summary>Plays the walkthrough from its start up to the section that begins with these words.</summary>
    public static void PlayTo(string section)
    {
        foreach (var each in Sections().TakeWhile(s => !s.Item1.StartsWith("# " + section))) Run(each.Item2.ToArray());
    }

    public static void ToGame() { Run("wait 11", "send UI StartButtonClicked", "wait 1", "tap Opening_us"); }

    /// <summary>From the title into the game and back to the title through the pause panel.</summary>
    public static void VisitGame() { Run("wait 11", "send UI StartButtonClicked", "wait 1", "tap icon_options", "send ReturnTitleButton TitleBack", "wait 0.1"); }

    /// <summary>The game raises the ending flag as GameClear1 or GameClear2 does.</summary>
    public static void ToEnding(bool second = false)
    {
        ToGame();
        if (second) Options.EndingFlag2 = true; else Options.EndingFlag1 = true;
        Run("wait 1");
    }

    public static void Rolls(params int[] values) { foreach (var value in values) UnityEngine.Random.next.Enqueue(value); }

    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    public static StartOptions Options { get { return Get<StartOptions>("UI"); } }

    public static GameMain Main { get { return Get<GameMain>("GameMain"); } }

    public static AnalyticsManager Counts { get { return SingletonMonoBehaviour<AnalyticsManager>.Instance; } }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>Whether the renderer of the object that GameMain keeps in this field is on.</summary>
    public static bool Shows(string field) { return Field<GameObject>(Main, field).GetComponent<Renderer>().enabled; }

    public static bool Shown(string name) { var go = GameObject.Find(name); return go != null && go.GetComponent<Renderer>().enabled; }

    public static string Sprite(string name) { return Get<SpriteRenderer>(name).sprite.name; }

    public static int Printed(string line) { return Player.Lines.Count(l => l == line); }

    public static string Scene { get { return Application.loadedLevelName; } }
}
