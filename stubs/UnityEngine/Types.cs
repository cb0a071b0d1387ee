// Stand-in for the Unity engine's value types, small components and services that the scripts
// use: plain holders of what the scripts set. Nothing is rendered, played or simulated.
using System.Collections.Generic;
using System.Globalization;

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

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    /// <summary>
    /// Kept as Euler angles.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1f, 0f, 0f); } }
        public static Color white { get { return new Color(1f, 1f, 1f); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A colour of random hue, saturation and value, opaque.
        /// </summary>
        public static Color ColorHSV()
        {
            float h = (float)random.NextDouble() * 6f, s = (float)random.NextDouble(), v = (float)random.NextDouble();
            float c = v * s, x = c * (1f - System.Math.Abs(h % 2f - 1f)), m = v - c;
            float[] rgb = h < 1 ? new[] { c, x, 0 } : h < 2 ? new[] { x, c, 0 } : h < 3 ? new[] { 0, c, x }
                : h < 4 ? new[] { 0, x, c } : h < 5 ? new[] { x, 0, c } : new[] { c, 0, x };
            return new Color(rgb[0] + m, rgb[1] + m, rgb[2] + m);
        }
    }

    /// <summary>
    /// An asset, shared by every object that holds it.
    /// </summary>
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Shader : Object
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Light : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Collider : Component
    {
    }

    public struct JointSpring
    {
        public float spring, damper, targetPosition;

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(spring {0:0.##}, damper {1:0.##}, targetPosition {2:0.##})", spring, damper, targetPosition);
        }
    }

    public class WheelCollider : Collider
    {
        public float suspensionDistance;
        /// <summary>
        /// A new wheel collider's spring: rest at the middle of its travel.
        /// </summary>
        public JointSpring suspensionSpring = new JointSpring { spring = 35000, damper = 4500, targetPosition = 0.5f };
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public static class Application
    {
        /// <summary>
        /// The last address asked for; the stand-in opens nothing.
        /// </summary>
        public static string openedURL;

        public static void OpenURL(string url)
        {
            openedURL = url;
            System.Console.WriteLine("open url: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine("log: " + message);
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return 0.02f; } }
        public static float fixedDeltaTime { get { return 0.02f; } }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    /// <summary>
    /// Saved values, kept in memory; a missing key, or one saved as the other kind, reads 0 or the
    /// default given.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
