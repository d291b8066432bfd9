// Each test starts the program afresh, as `dotnet run --project example` does: its own prefs file,
// a fixed random seed, scene 0 loaded; then it drives the game with the start's commands.
using System;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PREFS_FILE", prefsFile);
        Engine.Out = output;
        Program.Start(7);
    }

    public void Dispose()
    {
        Engine.Out = Console.Out;
        File.Delete(prefsFile);
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    protected void Repeat(int times, string command) => Run(Enumerable.Repeat(command, times).ToArray());

    // The level loaded and started, with prefs set first as an earlier play would have left them.
    protected void Play(string scene, params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) ObscuredPrefs.SetInt(key, value);
        Run("load " + scene);
    }

    protected string Output => output.ToString();
    protected string[] Lines => Output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
    protected static int Pref(string key) => ObscuredPrefs.GetInt(key);
    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
