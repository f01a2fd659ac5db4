// Stand-in for Unity's animation, audio, physics and rendering components, not Unity's code: the
// members the game's scripts call, each keeping what was done to it so that it can be read back.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The state now playing.</summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
            Engine.Report(gameObject.name + " plays " + stateName);
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>How many times it was played.</summary>
        public int playCount { get; private set; }

        public void Play()
        {
            playCount++;
            Engine.Report(gameObject.name + " sounds");
        }
    }

    public enum ForceMode
    {
        Acceleration
    }

    public class Rigidbody : Component
    {
        public float maxAngularVelocity = 7f;
        public Vector3 angularVelocity;

        /// <summary>Turns the body by torque times the step, mass ignored, up to maxAngularVelocity.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity = angularVelocity + torque * Time.deltaTime;
            if (angularVelocity.magnitude > maxAngularVelocity)
                angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
        }
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
        public Vector3 center;
    }

    public class Collision
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> declared = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>Makes a shader of that name available to Find, as a build includes it.</summary>
        public static void Declare(string name)
        {
            declared[name] = new Shader { name = name };
        }

        public static Shader Find(string name)
        {
            declared.TryGetValue(name, out var shader);
            return shader;
        }

        internal static string NameOf(int id)
        {
            return ids.First(pair => pair.Value == id).Key;
        }

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out var id))
                ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Material(Shader shader)
        {
        }

        public void SetFloat(int nameID, float value)
        {
            floats[nameID] = value;
        }

        public float GetFloat(int nameID)
        {
            floats.TryGetValue(nameID, out var value);
            return value;
        }

        /// <summary>Its name and the floats set on it, by property name.</summary>
        public override string ToString()
        {
            return name + string.Concat(floats.Select(pair =>
                ", " + Shader.NameOf(pair.Key) + " " + pair.Value.ToString("0.###", CultureInfo.InvariantCulture)));
        }
    }
}
