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
    /// <summary>A fresh process: new save folder, default statics, then the scene loaded and its first frames run.</summary>
    public static void Fresh(string scene = "giris", int level = 0)
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
        ct.fromgame = false; ct.eng = true; ct.appon = true; ct.ch = 0; ct.hasGameEnd = false; ct.beltTop = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("cl", level);
        Open(scene);
    }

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

    public static void NoErrors() => Assert.Empty(Debug.Exceptions.Select(e => e.Message + e.StackTrace));
}
