// A stand-in for the Unity engine, which is not rebuilt here: time, stored preferences, levels,
// physics queries and the other static parts that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The host's fixed frame step, in real time.
        /// </summary>
        public const float unscaledDeltaTime = 0.02f;

        public static float deltaTime { get { return timeScale * unscaledDeltaTime; } }
    }

    /// <summary>
    /// Kept in memory; the host loads and saves them as key=value lines of a text file.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Load(string path)
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var pair in File.ReadAllLines(path).Select(line => line.Split('=')))
                values[pair[0].Trim()] = int.Parse(pair[1]);
        }

        public static void Save(string path)
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    /// <summary>
    /// Records the level that the scripts ask for; the host marks the load done, builds the level and
    /// clears these.
    /// </summary>
    public static class Application
    {
        public static string levelToLoad;
        public static AsyncOperation loading;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
            loading = null;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            levelToLoad = name;
            return loading = new AsyncOperation();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static bool showCursor = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the nearest enabled collider of a shown object whose centre lies ahead along the ray,
        /// no further from it than the collider's radius.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (var gameObject in GameObject.all)
            {
                var collider = gameObject.collider;
                if (collider == null || !collider.enabled || !gameObject.activeSelf) continue;
                var offset = gameObject.transform.position - origin;
                float along = Vector3.Dot(offset, direction) / (float) Math.Sqrt(direction.sqrMagnitude);
                if (along > 0 && along < nearest && offset.sqrMagnitude - along * along <= collider.radius * collider.radius)
                {
                    nearest = along;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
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

        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public float sqrMagnitude { get { return Dot(this, this); } }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public class GUIStyle
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

// The scripts name these namespaces in their usings and call nothing in them.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
    }
}
