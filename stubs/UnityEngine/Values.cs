// Stand-in for the Unity engine's API, which these machines lack: values, time, input, levels and prefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color red { get { return new Color { r = 1, a = 1 }; } }
    }

    public struct Plane
    {
        public Vector3 normal;
        public float distance;
    }

    public static class GeometryUtility
    {
        //left, right, bottom and top of an orthographic camera's view
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            Vector3 c = camera.transform.position;
            float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
            return new[]
            {
                new Plane { normal = new Vector3(1, 0, 0), distance = w - c.x },
                new Plane { normal = new Vector3(-1, 0, 0), distance = w + c.x },
                new Plane { normal = new Vector3(0, 1, 0), distance = h - c.y },
                new Plane { normal = new Vector3(0, -1, 0), distance = h + c.y }
            };
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Max(0f, Math.Min(1f, value));
        }
    }

    public static class Random
    {
        static int seedValue = Environment.TickCount;
        /// <summary>
        /// The generator differs from Unity's, so a given seed gives different numbers than in
        /// Unity.
        /// </summary>
        static System.Random generator = new System.Random(seedValue);

        public static int seed
        {
            get { return seedValue; }
            set { generator = new System.Random(seedValue = value); }
        }

        public static float value { get { return (float)generator.NextDouble(); } }

        public static float Range(float min, float max)
        {
            return min + value * (max - min);
        }

        //max is left out
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get { return (float)Host.now; } }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1024 by 768, unlike Unity, where it follows the window.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only four keys exist, so the player's key command rejects any other name, unlike Unity's
        /// full list.
        /// </summary>
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return key == Host.key;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        //the level loads at the end of the frame
        public static void LoadLevel(string name)
        {
            if (Host.scenes.ContainsKey(name))
            {
                Host.level = name;
            }
            else
            {
                Host.output.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            }
        }

        public static void Quit()
        {
            Host.quit = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        //a file of lines key, tab, value; none keeps the prefs in memory
        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (file != null && File.Exists(file))
            {
                foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(l => l.Length == 2))
                {
                    values[line[0]] = line[1];
                }
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int result;
            return values.ContainsKey(key) && int.TryParse(values[key], out result) ? result : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return values.ContainsKey(key) ? values[key] : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            // Every change is written to the file at once, unlike Unity, which saves on quit or on
            // PlayerPrefs.Save.
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value));
            }
        }
    }
}
