using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the saved prefs, time, volume and keys reset.</summary>
public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Input.SetKey(KeyCode.Escape, false);
        Load("empty");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PauseSetting.levelbool = false;
    }

    /// <summary>Loads the scene at the end of a frame, then runs the frame that starts its scripts.</summary>
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Application.RunFrame(0);
        Application.RunFrame(0);
    }

    protected static void Run(float seconds) { Scenes.Run(seconds); }

    protected static T Make<T>() where T : Component, new()
    {
        return Scenes.Wire(new GameObject(typeof(T).Name).AddComponent<T>());
    }

    protected static Collider Zone(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<BoxCollider>();
    }

    protected static string Printed(Action action)
    {
        var old = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(old); }
        return output.ToString();
    }
}
