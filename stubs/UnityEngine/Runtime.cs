// Stand-in for Unity's Time, Input, Application, PlayerPrefs and Debug, not Unity's code: the
// members the game's scripts call. The example host sets the input each frame.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time: it runs at timeScale and stands still at 0.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum TouchPhase
    {
        Began,
        Stationary,
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum KeyCode
    {
        UpArrow,
        DownArrow
    }

    public static class Input
    {
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly HashSet<KeyCode> HeldKeys = new HashSet<KeyCode>();

        public static int touchCount
        {
            get { return Touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return Touches[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return HeldKeys.Contains(key);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; }

        /// <summary>The machine's real state: reachable while a network interface is up.</summary>
        public static NetworkReachability internetReachability
        {
            get
            {
                return NetworkInterface.GetIsNetworkAvailable()
                    ? NetworkReachability.ReachableViaLocalAreaNetwork
                    : NetworkReachability.NotReachable;
            }
        }

        /// <summary>Loads the scene after the current frame; the last request of a frame wins.</summary>
        public static void LoadLevel(string name)
        {
            Engine.RequestedScene = name;
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
            Engine.Report("quit");
        }
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            return int.Parse(SaveFile.Get("PlayerPrefs", key) ?? "0");
        }

        public static void SetInt(string key, int value)
        {
            SaveFile.Set("PlayerPrefs", key, value.ToString());
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Report("log: " + message);
        }

        public static void LogError(object message)
        {
            Engine.Report("error: " + message);
        }
    }
}
