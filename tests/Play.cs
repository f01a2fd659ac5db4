using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is global (time, input, the scene, the save folder).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game in the example host and reads what the player would see.</summary>
static class Play
{
    /// <summary>A new game on an empty save folder of its own, with these values saved before it starts.</summary>
    public static void NewGame(params (string tag, object value)[] saved)
    {
        var folder = Path.Combine(Path.GetTempPath(), "runner-tests", Guid.NewGuid().ToString());
        Application.persistentDataPath = folder;
        foreach (var (tag, value) in saved)
            ES2.Save(value, tag);
        Host.Start(folder);
    }

    public static string Do(string command)
    {
        return Host.Do(command);
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.Single(go => go.name == name);
    }

    public static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static string State(string name)
    {
        return Find(name).GetComponent<Animator>().state;
    }

    public static T Script<T>()
    {
        return Engine.Objects.Select(go => go.GetComponent<T>()).First(found => found != null);
    }

    public static T Saved<T>(string tag)
    {
        return ES2.Load<T>(tag);
    }
}
