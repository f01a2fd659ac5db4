/*
 * Drives the game from typed commands: Start registers the scene builders, points saves at the
 * given folder and boots the "shop" scene, and Do dispatches each command by its first word. Most
 * commands go through Run, which snapshots what Screen describes, performs the step, and returns
 * the recorded events, any game-speed change, then a line per object, text or material spawned,
 * changed or destroyed. Scripts are named by type and found as the first matching component in
 * Engine.Objects, and Lines folds runs of indexed names into one line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for a player: starts the game, turns typed commands into clicks, touches,
/// keys, collisions and frames, and tells what changed on the screen after each one.
/// </summary>
public static class Host
{
    /// <summary>
    /// Register has to run before Boot, which builds "shop" from the scene table Register fills;
    /// the save folder is set before any script gets to load saved values.
    /// </summary>
    public static string Start(string saveFolder)
    {
        Scenes.Register();
        Application.persistentDataPath = saveFolder;
        Engine.Events.Clear();
        return Run(() => Engine.Boot("shop"));
    }

    public static string Do(string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        // Text after the command word: for "  click menuscr.Shop " rest is "menuscr.Shop". Taking
        // it from the trimmed command works because the split drops empty entries, so words[0]
        // begins the trimmed text.
        var rest = command.Trim().Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "show":
                return Show();
            case "click":
                return Click(rest);
            case "frames":
                return Run(() => Frames(int.Parse(rest)));
            case "wait":
                return Run(() => Wait(Number(rest)));
            case "swipe":
                return Run(() => Swipe(Number(words[1]), Number(words[2]), 1));
            case "hold":
                return Run(() => Hold(Enum.Parse<KeyCode>(words[1]), int.Parse(words[2])));
            case "collide":
                return Deliver(rest, "OnCollisionEnter", new Collision());
            case "trigger":
                return Deliver(rest, "OnTriggerEnter", GameObject.FindGameObjectWithTag("player")?.GetComponent<Collider>());
            case "player":
                return Run(() =>
                {
                    GameObject.FindGameObjectWithTag("player").transform.position.x = Number(rest);
                    Engine.Frame();
                });
            case "load":
                return Run(() =>
                {
                    Application.LoadLevel(rest);
                    Engine.Frame();
                });
            default:
                return "commands: click Script.Method, frames N, wait SECONDS, swipe DX DY, hold KEY N, "
                    + "collide Script, trigger Script, player X, load NAME, show, quit\n";
        }
    }

    /// <summary>A touch of the first finger that moves by dx, dy over the given number of frames.</summary>
    public static void Swipe(float dx, float dy, int frames)
    {
        // Each swipe starts at (500, 500): swipe 100 -20 over one frame sends Began there, then
        // Ended at (600, 480) on the next frame. The list is cleared afterwards, so later frames
        // see no touch.
        Input.Touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(500f, 500f) });
        Engine.Frame();
        for (var i = 1; i < frames; i++)
        {
            Input.Touches[0] = new Touch { phase = TouchPhase.Stationary, position = new Vector2(500f, 500f) };
            Engine.Frame();
        }
        Input.Touches[0] = new Touch { phase = TouchPhase.Ended, position = new Vector2(500f + dx, 500f + dy) };
        Engine.Frame();
        Input.Touches.Clear();
    }

    static void Hold(KeyCode key, int frames)
    {
        Input.HeldKeys.Add(key);
        Frames(frames);
        Input.HeldKeys.Remove(key);
    }

    static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
            Engine.Frame();
    }

    /// <summary>Lets that much game time pass; while time stands still, as many frames as it would take.</summary>
    static void Wait(float seconds)
    {
        // The small margin keeps a clock that lands a rounding error short of the target from
        // costing an extra frame.
        var end = Time.time + seconds - 0.0001f;
        // Each frame adds FrameSeconds times timeScale, so at scale 0.5 wait 1 takes 100 frames;
        // when the scale is 0 the clock stands still and the frame count ends the loop instead,
        // e.g. wait 1 runs 50 frames.
        for (var n = 0; Time.time < end && (Time.timeScale > 0f || n < seconds / Engine.FrameSeconds); n++)
            Engine.Frame();
    }

    static string Click(string button)
    {
        // Splits at the last dot, "menuscr.Shop" giving script menuscr and method Shop; with no
        // dot, dot is -1, the script is null and no button is found.
        var dot = button.LastIndexOf('.');
        var script = dot < 0 ? null : Script(button.Substring(0, dot));
        var method = button.Substring(dot + 1);
        // This lookup sees only public parameterless methods, though Engine.Send can also call
        // private ones.
        if (script == null || script.GetType().GetMethod(method, Type.EmptyTypes) == null)
            return "no button " + button + " in this scene\n";
        return Run(() =>
        {
            Engine.Send(script, method);
            Engine.Frame();
        });
    }

    static string Deliver(string name, string message, object with)
    {
        var script = Script(name);
        if (script == null)
            return "no " + name + " in this scene\n";
        return Run(() =>
        {
            Engine.Send(script, message, with);
            Engine.Frame();
        });
    }

    static MonoBehaviour Script(string name)
    {
        // The name must be a full type name in the assembly holding UnlockChar; the first object
        // in scene order carrying that script wins, and an unknown type or no instance gives null.
        var type = typeof(UnlockChar).Assembly.GetType(name);
        return type == null ? null
            : Engine.Objects.Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null) as MonoBehaviour;
    }

    /// <summary>Runs one step of play and tells what it changed; a new scene gets its first frame.</summary>
    static string Run(Action play)
    {
        var before = Screen();
        var loads = Engine.Loads;
        var speed = Time.timeScale;
        Engine.Events.Clear();
        play();
        var loaded = Engine.Loads != loads;
        if (loaded)
        {
            // After a load the snapshot is retaken from the new scene before its first frame, so
            // the old scene's objects are not all listed as destroyed.
            before = Screen();
            Engine.Frame();
        }
        var told = new StringBuilder();
        foreach (var happened in Engine.Events)
            told.AppendLine(happened);
        Engine.Events.Clear();
        if (Time.timeScale != speed)
            told.AppendLine("game speed " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        var after = Screen();
        // After a load only the new scene's texts are listed. Otherwise an entry is listed when it
        // is new or its description differs, and only a new GameObject gets the prefix, e.g.
        // "spawned tile(Clone) shown at (0, 0, 12)".
        var changed = loaded
            ? after.Where(shown => shown.Key is Text).Select(Line)
            : after.Where(shown => !before.TryGetValue(shown.Key, out var was) || was != shown.Value)
                .Select(shown => (before.ContainsKey(shown.Key) || !(shown.Key is GameObject) ? "" : "spawned ") + Line(shown));
        var gone = before.Where(shown => !after.ContainsKey(shown.Key) && shown.Key is GameObject)
            .Select(shown => "destroyed " + shown.Key.name);
        return told + Lines(changed.Concat(gone));
    }

    static string Show()
    {
        return "scene " + Engine.Scene + "\n" + Lines(Screen().Select(Line));
    }

    /// <summary>A line a thing; a run of array entries alike but for the index shares one line.</summary>
    static string Lines(IEnumerable<string> told)
    {
        var lines = new List<string>();
        string run = null, first = null;
        foreach (var line in told)
        {
            var entry = Regex.Match(line, @"^(.*)\[(\d+)\](.*)$");
            var key = entry.Success ? entry.Groups[1].Value + "[]" + entry.Groups[3].Value : null;
            // Consecutive lines differing only in their last bracketed index merge: "a[0] shown",
            // "a[1] shown", "a[2] shown" become "a[0..2] shown". The indices are not checked for
            // order, so "a[3] x" then "a[7] x" gives "a[3..7] x".
            if (key != null && key == run)
                lines[^1] = entry.Groups[1].Value + "[" + first + ".." + entry.Groups[2].Value + "]" + entry.Groups[3].Value;
            else
            {
                lines.Add(line);
                run = key;
                first = entry.Groups[2].Value;
            }
        }
        return string.Concat(lines.Select(line => line + "\n"));
    }

    /// <summary>What a player sees: each object shown or hidden, where it stands, scripts switched off, texts, materials.</summary>
    static Dictionary<UnityEngine.Object, string> Screen()
    {
        var screen = new Dictionary<UnityEngine.Object, string>();
        foreach (var go in Engine.Objects)
        {
            var at = go.transform.position;
            // E.g. an active object at (1.256, 0, 10) with SwipeControl switched off reads "shown
            // at (1.26, 0, 10), SwipeControl off"; at the origin the position is left out.
            screen[go] = (go.activeSelf ? "shown" : "hidden")
                + (at.x == 0f && at.y == 0f && at.z == 0f ? "" : string.Format(CultureInfo.InvariantCulture, " at ({0:0.##}, {1:0.##}, {2:0.##})", at.x, at.y, at.z))
                + string.Concat(go.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => ", " + b.GetType().Name + " off"));
            var text = go.GetComponent<Text>();
            if (text != null)
                screen[text] = text.text;
            var renderer = go.GetComponent<Renderer>();
            if (renderer?.material != null)
                screen[renderer] = "material " + renderer.material;
        }
        return screen;
    }

    static string Line(KeyValuePair<UnityEngine.Object, string> shown)
    {
        // A text reads as its object's name and quoted value, e.g. Score = "12"; any other
        // component is named by its object.
        if (shown.Key is Text text)
            return text.gameObject.name + " = \"" + shown.Value + "\"";
        return (shown.Key is Component part ? part.gameObject.name : shown.Key.name) + " " + shown.Value;
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
