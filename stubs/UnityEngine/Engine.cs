// Stand-in for the Unity engine's player loop, not Unity's code: it keeps the running scene's
// objects, runs frames (Start, FixedUpdate, Update, coroutines, destroys, scene loads) and records
// what a player would see happen, for the example host to print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Scene builders by the name Application.LoadLevel asks for; the host fills it.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>What happened since the host last cleared it: plays, sounds, saves, logs, loads.</summary>
        public static readonly List<string> Events = new List<string>();
        /// <summary>
        /// Each frame here lasts exactly this much unscaled time and runs FixedUpdate once; Unity's
        /// frames vary in length and run FixedUpdate zero or more times each.
        /// </summary>
        public const float FrameSeconds = 0.02f;
        public static string Scene { get; private set; }
        public static int Loads { get; private set; }
        public static bool QuitRequested { get; internal set; }
        internal static string RequestedScene;
        static readonly List<Object> dying = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static double clock;

        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Steps;
            public float ResumeAt;
            public int Frame;
        }

        /// <summary>A new start of the game: global state back to its defaults, then the first scene.</summary>
        public static void Boot(string firstScene)
        {
            Time.timeScale = 1f;
            Time.time = (float)(clock = 0);
            Input.Touches.Clear();
            Input.HeldKeys.Clear();
            QuitRequested = false;
            RequestedScene = null;
            dying.Clear();
            Load(firstScene);
        }

        static void Load(string name)
        {
            foreach (var go in Objects)
                go.destroyed = true;
            Objects.Clear();
            routines.Clear();
            Scene = name;
            Loads++;
            Scenes[name]();
            Report("scene " + name + " loaded");
        }

        internal static void Report(string happened)
        {
            Events.Add(happened);
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            Time.time = (float)(clock += Time.deltaTime);
            foreach (var script in Running())
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            foreach (var script in Running())
                if (Runs(script))
                    Send(script, "FixedUpdate");
            foreach (var script in Running())
                if (Runs(script))
                    Send(script, "Update");
            foreach (var routine in routines.ToArray())
                if (routine.Frame < frame && Time.time >= routine.ResumeAt)
                    Step(routine);
            // Destroyed objects get no OnDestroy message here, unlike Unity.
            foreach (var obj in dying)
            {
                obj.destroyed = true;
                if (obj is GameObject go)
                    Objects.Remove(go);
                if (obj is Component c)
                    c.gameObject.components.Remove(c);
            }
            dying.Clear();
            // Only routines of destroyed objects are dropped, so coroutines keep running on a
            // deactivated object; Unity stops them when the GameObject is deactivated.
            routines.RemoveAll(r => r.Owner.gameObject.destroyed);
            if (RequestedScene != null)
            {
                var name = RequestedScene;
                RequestedScene = null;
                if (Scenes.ContainsKey(name))
                    Load(name);
                else
                    Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            }
        }

        /// <summary>Calls a script's message (Start, OnCollisionEnter, ...) by name, private or not, as Unity does.</summary>
        public static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var key = (script.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !obj.destroyed && !dying.Contains(obj))
                dying.Add(obj);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { Owner = owner, Steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.Steps.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.Frame = frame;
            routine.ResumeAt = Time.time + (routine.Steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }

        static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message);
        }

        static List<MonoBehaviour> Running()
        {
            return Objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed;
        }
    }
}
