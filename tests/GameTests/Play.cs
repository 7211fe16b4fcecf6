// Test helper: starts the game as the start program does, in a fresh save folder.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>The replacement time server, reached as the game's HTTP proxy.</summary>
    public static TimeServer Clock = new TimeServer();
    static readonly int clockPort = Clock.Port;

    static Play() => Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + clockPort);

    public static void ClockStops() => Clock.Dispose();
    public static void ClockStarts() => Clock = new TimeServer(clockPort);

    /// <summary>A fresh process: new save folder, default statics, then the scene loaded and its first frames run.</summary>
    public static void Fresh(string scene = "giris")
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
        ct.fromgame = false; ct.eng = true; ct.appon = true; ct.ch = 0; ct.hasGameEnd = false; ct.beltTop = true;
        Time.timeScale = 1f;
        Open(scene);
    }

    /// <summary>A run at this level, started with the save that the menu made.</summary>
    public static oyunkontrol Run(int level) => Run(level, gm => { });

    /// <summary>The menu opened as a new start of the program, which asks the time server once.</summary>
    public static void Restart()
    {
        ct.appon = false;
        Open("giris");
    }

    /// <summary>The player's commands, as the start program reads them.</summary>
    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Program.Execute(c);
    }

    /// <summary>What the save holds: the menu opened again loads it.</summary>
    public static GameMaster Saved()
    {
        Open("giris");
        return The<GameMaster>();
    }

    /// <summary>A fresh menu whose save holds this gold and silver.</summary>
    public static GameMaster MenuWith(int gold, int silver)
    {
        Fresh();
        GameMaster gm = The<GameMaster>();
        gm.toplamganimet = gold;
        gm.silver = silver;
        gm.Save();
        Open("giris");
        return The<GameMaster>();
    }

    /// <summary>A run at this level, started with this save.</summary>
    public static oyunkontrol Run(int level, Action<GameMaster> save)
    {
        Fresh();
        GameMaster gm = The<GameMaster>();
        save(gm);
        gm.Save();
        PlayerPrefs.SetInt("cl", level);
        Open("egzersiz");
        return The<oyunkontrol>();
    }

    /// <summary>Lets the game run until something of this kind is on the road (at most a minute).</summary>
    public static T Arrival<T>(Func<T, bool> which = null) where T : Component
    {
        for (int i = 0; i < 600; i++)
        {
            T found = Engine.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>())
                .FirstOrDefault(c => c != null && (which == null || which(c)));
            Engine.Run(0.1f);
            if (found != null) return found;
        }
        throw new Exception("no " + typeof(T).Name + " came");
    }

    public static GameObject Named(string name) => Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

    public static void Open(string scene)
    {
        Scenes.Register();
        Debug.Exceptions.Clear();
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Run(1f);
    }

    public static T The<T>() where T : Component =>
        Engine.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).First(c => c != null);

    public static void NoErrors() => Assert.True(Debug.Exceptions.Count == 0,
        string.Join("\n", Debug.Exceptions.Select(e => e.Message + " " + e.StackTrace?.Split('\n')[0]).Distinct()));
}
