// Stand-in for the Unity engine's value types, maths, PlayerPrefs, Debug, Application, Screen, Random
// and audio: plain C# that lets the game's scripts run outside the engine. No sound plays here.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 left => new Vector3(-1, 0, 0);

        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1.0f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);

        public override string ToString() => FormattableString.Invariant($"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})");
    }

    public static class Mathf
    {
        /// <summary>
        /// Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp does not throw.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        public static float Clamp01(float value) => Clamp(value, 0.0f, 1.0f);

        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    public class AnimationCurve
    {
        private readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys.OrderBy(x => x.time).ToArray();
        }

        /// <summary>
        /// Straight lines between the keys; outside them, the end values.
        /// </summary>
        public float Evaluate(float time)
        {
            // Unity follows each key's tangents instead, so its values between keys can differ
            // from these.
            int next = Array.FindIndex(keys, x => x.time > time);

            if (next <= 0)
            {
                return next == 0 ? keys[0].value : keys[keys.Length - 1].value;
            }

            Keyframe from = keys[next - 1];
            Keyframe to = keys[next];
            return from.value + (to.value - from.value) * (time - from.time) / (to.time - from.time);
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values, where Unity reports the real screen size.
        /// </summary>
        public static int width => 1080;

        public static int height => 2340;
    }

    public static class Application
    {
        /// <summary>
        /// Only prints the address; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>
    /// A key=value text file at PLAYERPREFS_PATH, else PlayerPrefs.txt in the working directory.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue = 0)
        {
            string line = File.Exists(Path) ? File.ReadLines(Path).FirstOrDefault(x => x.StartsWith(key + "=")) : null;
            return line == null ? defaultValue : int.Parse(line.Substring(key.Length + 1));
        }

        public static void SetInt(string key, int value)
        {
            // Each SetInt rewrites the file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            var lines = File.Exists(Path) ? File.ReadLines(Path).Where(x => !x.StartsWith(key + "=")).ToList() : new System.Collections.Generic.List<string>();
            lines.Add(key + "=" + value);
            File.WriteAllLines(Path, lines);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : MonoBehaviour
    {
        public bool mute { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute)
            {
                Console.WriteLine("Sound: " + clip.name);
            }
        }
    }
}
