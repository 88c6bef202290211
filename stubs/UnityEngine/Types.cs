// Stand-in for the Unity engine, which cannot run on these machines: values, settings and the
// components the game's scripts touch. Sound and animation make no sound or picture here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    /// <summary>Keeps the Euler angles it is made from.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Angles are kept exactly as given, so a yaw of -180 reads back as -180; Unity stores a
        /// rotation and returns eulerAngles normalised to 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };

        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);

        public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public class HideInInspector : Attribute { }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Always a fixed 0.02 s frame times timeScale, where Unity measures the real length of
        /// each frame.
        /// </summary>
        public static float deltaTime => Engine.FrameLength * timeScale;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect once the current call or frame is done.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLoad = index;
        }
    }

    /// <summary>The engine's store of preferences, kept in memory; 0 when unset.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => key == Engine.pressed;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) { }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class MeshCollider : Behaviour { }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }

        public Transform transform => gameObject.transform;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = new Color(0, 0, 0);
    }

    public class Button : Behaviour { }
}

// Named only in the scripts' using lines.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms.GameCenter { }
