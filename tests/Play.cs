// Test helper: starts the game afresh at a build index, as the start does (script statics and the
// engine's settings back to their first values, a fresh save folder), and plays it with the start's
// own commands at ten times real speed, keeping what the screen printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter screen = new StringWriter();
    readonly Session session;

    /// <summary>The static fields of the scripts and the engine's settings as the game starts, taken
    /// before the first test plays.</summary>
    static readonly List<(FieldInfo, object)> FirstStatics = new List<(FieldInfo, object)>();

    static Play()
    {
        foreach (Type type in new List<Type>(typeof(MainMenu).Assembly.GetTypes()) { typeof(QualitySettings), typeof(AudioListener) })
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly)
                    FirstStatics.Add((f, f.GetValue(null)));
    }

    public Play(int buildIndex, float savedAct = -1, string settings = null)
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Folder);
        if (savedAct >= 0)
            File.WriteAllText(Path.Combine(Folder, "zapis_gry.json"), "{\"Akt\": " + savedAct + "}");
        if (settings != null)
            File.WriteAllText(Path.Combine(Folder, "ustawienia.json"), settings);
        foreach (var (field, value) in FirstStatics)
            field.SetValue(null, value);
        Time.timeScale = 1f;
        Engine.Quit = false;
        Engine.Errors.Clear();
        Engine.Output = screen;
        session = new Session(buildIndex) { Speed = 10f };
    }

    public void Run(params string[] lines)
    {
        foreach (string line in lines)
            session.Run(line);
    }

    /// <summary>Plays until the condition holds, at most cap game seconds; returns the seconds played.</summary>
    public float Until(Func<bool> condition, float cap = 60f)
    {
        float t = 0;
        for (; !condition(); t += session.Frame())
            Assert.True(t < cap, "timed out; the screen showed:\n" + Screen);
        return t;
    }

    public string Screen => screen.ToString();
    public bool Saw(string line) => Screen.Contains(line + Environment.NewLine);
    /// <summary>The last line the screen printed that starts so.</summary>
    public string Last(string start) => Array.FindLast(Screen.Split(Environment.NewLine), l => l.StartsWith(start));
    public static GameObject Obj(string name) => Scenes.Find(name);
    public static bool Shown(string name) => Obj(name).activeSelf;
    public static string Text(string name) => Obj(name).GetComponent<TMP_Text>().text;
    public static int Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
    public static T Script<T>() where T : Component => Obj(typeof(T).Name).GetComponent<T>();
    public static object Field(object script, string name) => Member(script, name).GetValue(script);
    public static void SetField(object script, string name, object value) => Member(script, name).SetValue(script, value);
    static FieldInfo Member(object script, string name) => script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
    public string Saved(string file) => File.ReadAllText(Path.Combine(Folder, file));

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
        Directory.Delete(Folder, true);
    }
}
