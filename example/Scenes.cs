/*
 * Builds each scene in code: Register declares the wheel shader and maps every scene name to a
 * builder that calls Materials.Dispose before building. Builders add scripts through Script, which
 * reuses an instance already in the scene or makes a GameObject named after the type and passes
 * the new script to Wire. Wire fills each public or [SerializeField] field from Value, keyed
 * "Class.field": the player's component, a fixed number, a new GameObject (hidden when listed in
 * HiddenAtStart), a 16-object array, another game script found or made the same way, or a fresh
 * component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.PostProcessing;

/// <summary>
/// The game's scenes, built in code and wired as the inspector would: each serialized field that
/// references an object gets one, named after its script and field.
/// </summary>
public static class Scenes
{
    public const string WheelShader = "Hidden/Wheel Motion Blur";

    /// <summary>Panels and buttons that the scripts open; they start hidden.</summary>
    static readonly HashSet<string> HiddenAtStart = new HashSet<string>
    {
        "UnlockChar.DontHavePlayerToken", "UnlockChar.CountryMenu", "UnlockCountry.DontHaveCountryToken",
        "UnlockCountry.INSBUTT", "UnlockCountry.AMSBUTT", "UnlockCountry.LASBUTT", "UnlockCountry.JPSBUTT",
        "wheelspin1.infopanel", "wheelspin1.DontHaveTicket", "wheelspin1.DontHaveTicketCOMBO", "wheelspin1.RateMenu",
        "wheelspin1.ComboWheel", "wheelspin1.MiniWheel", "wheelspin1.RatePanel", "menuscr.Shop", "menuscr.PlayerUi",
        "menuscr.PlayerShop", "menuscr.Countries", "menuscr.CreditsPanel", "credit.Credit", "OutOnCollision.CrashPanel",
        "wall1.a1", "wall1.b1", "wall1.WrongePhoto", "PauseAndResume.PauseAndResumePanel", "ToOffPostPro.Cam2nd"
    };

    /// <summary>Fields that point at the player object.</summary>
    static readonly HashSet<string> PlayerFields = new HashSet<string>
    {
        "SwipeControl.PlayerPos", "wallspawner.playerpos", "wallspawner.PlBug", "PlayerMotor.Player"
    };

    /// <summary>Inspector numbers that the scripts need to work.</summary>
    static readonly Dictionary<string, float> Numbers = new Dictionary<string, float>
    {
        ["SwipeControl.MaxTime"] = 0.5f, ["SwipeControl.MinSwipeDist"] = 50f, ["ExampleWheelController.acceleration"] = 100f
    };

    /// <summary>The running scene's post-processing materials, one per shader, disposed with the scene.</summary>
    static readonly MaterialFactory Materials = new MaterialFactory();

    public static void Register()
    {
        Shader.Declare(WheelShader);
        // Both names build the same scene; Host boots "shop".
        Scene(() => Add(typeof(menuscr), typeof(UnlockChar), typeof(UnlockCountry), typeof(Stepper), typeof(credit), typeof(selectplayers)),
            "shop", "ShopnMenu");
        Scene(() =>
        {
            var wheel = new GameObject("ExampleWheelController");
            wheel.AddComponent<Rigidbody>();
            Wire(wheel.AddComponent<ExampleWheelController>()).motionVectorRenderer.material = Materials.Get(WheelShader);
            Add(typeof(wheelspin1), typeof(wheelspin2), typeof(AudioControllerForWheel));
        }, "wheel");
        Scene(() => Play(typeof(tilespwaner)), "Play Scene", "play loonytune", "taz", "daffy", "tweety", "lola", "LOONEY WORLD3");
        Scene(() => Play(typeof(tsForLasVegas)), "LAS VEGAS3");
        Scene(() => Play(typeof(tsForIndia)), "INDIA3");
        Scene(() => Play(typeof(tsForJapan)), "JAPAN3");
        Scene(() => Play(typeof(tsForAmserdam)), "AMSTERDAM3");
    }

    static void Scene(Action build, params string[] names)
    {
        foreach (var name in names)
            Engine.Scenes[name] = () =>
            {
                // Disposing first means materials from the scene being replaced are released
                // before the new scene asks for its own.
                Materials.Dispose();
                build();
            };
    }

    static void Play(Type tiles)
    {
        // The player is made before any script is wired so that PlayerFields lookups, which find
        // it by its tag, have it; OutOnCollision is wired straight after.
        var player = new GameObject("player") { tag = "player" };
        player.AddComponent<CharacterController>();
        Wire(player.AddComponent<OutOnCollision>());
        Add(typeof(wallspawner), typeof(wheelspin1), typeof(SwipeControl), tiles, typeof(wall1), typeof(ToOffPostPro),
            typeof(TimeManager), typeof(CoinProgram));
        // Engine.Load sets Engine.Scene before calling the builder, so only "Play Scene" gets
        // TimeScaleController and every other play scene gets PauseAndResume.
        Add(Engine.Scene == "Play Scene" ? typeof(TimeScaleController) : typeof(PauseAndResume));
    }

    static void Add(params Type[] scripts)
    {
        foreach (var type in scripts)
            Script(type);
    }

    /// <summary>The scene's instance of a script, added and wired when the scene has none.</summary>
    static Component Script(Type type)
    {
        // The new component is attached before Wire runs, so a field reached while wiring that
        // points back at this type finds this instance rather than making another.
        return Engine.Objects.Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null)
            ?? Wire((MonoBehaviour)new GameObject(type.Name).AddComponent(type));
    }

    static T Wire<T>(T script) where T : MonoBehaviour
    {
        // Walks from the script's own class up to, not including, MonoBehaviour, taking each
        // class's declared fields, so an inherited field is keyed by its declaring class: a
        // subclass of PlayerMotor gets Player through "PlayerMotor.Player".
        for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                {
                    var value = Value(type.Name + "." + field.Name, field.FieldType);
                    // A null value, for a field type none of the cases handle, leaves the field as
                    // it was.
                    if (value != null)
                        field.SetValue(script, value);
                }
        return script;
    }

    static object Value(string name, Type type)
    {
        if (PlayerFields.Contains(name))
            return GameObject.FindGameObjectWithTag("player").GetComponent(type);
        if (Numbers.TryGetValue(name, out var number))
            return number;
        if (type == typeof(GameObject))
            return name == "OutOnCollision.cam" ? Made(name).AddComponent<cameras>().gameObject : Made(name);
        if (type == typeof(GameObject[]))
            return Enumerable.Range(0, 16).Select(i => Made(name + "[" + i + "]")).ToArray();
        if (type.Assembly == typeof(UnlockChar).Assembly)
            return Script(type);
        if (!typeof(Component).IsAssignableFrom(type))
            return null;
        var made = Made(name);
        // A new GameObject already has a Transform, so a Transform field gets that one instead of
        // a second being added.
        return made.GetComponent(type) ?? made.AddComponent(type);
    }

    static GameObject Made(string name)
    {
        var made = new GameObject(name);
        made.SetActive(!HiddenAtStart.Contains(name));
        return made;
    }
}
