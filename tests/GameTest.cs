/*
 * Each test starts the game afresh, as a new start of the application would: the scripts'
 * statics back at their first values, PlayerPrefs in a file of its own, the example's scenes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    private static readonly (FieldInfo field, object value)[] statics = typeof(menugarage).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    private readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        foreach (var (field, value) in statics) field.SetValue(null, value);
        PlayerPrefs.file = Path.GetTempFileName();
        Console.SetOut(log);
        Scenes.Register();
    }

    public void Dispose()
    {
        File.Delete(PlayerPrefs.file);
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
    }

    /// <summary>Starts at the city (scene 2) and runs its first frame.</summary>
    protected static void StartCity()
    {
        Player.Start(2);
        Player.Frame(0.02f);
    }

    /// <summary>Starts in the city and leaves the garage with car01.</summary>
    protected static void Drive()
    {
        StartCity();
        Run("call menugarage button_back", "frames 1");
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Commands.Run(line);
    }

    protected string Log { get { return log.ToString(); } }

    protected static GameObject Find(string name) { return Player.Find(name); }
    protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
    protected static string TextOf(string name) { return Get<Text>(name).text; }
    protected static bool Active(string name) { return Find(name).activeSelf; }
}
