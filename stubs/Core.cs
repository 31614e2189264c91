// A stand-in for the Unity engine: time, input, screen, scenes, saved settings, random numbers,
// colours and the device, with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The last frame's step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static Vector3 mousePosition => EngineLoop.mousePosition;

        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return EngineLoop.keysDown.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && EngineLoop.mouseHeld;
        }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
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
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            EngineLoop.pendingScene = index;
        }

        /// <summary>The progress rises over the next frames, then the scene loads.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            EngineLoop.pendingAsync = new AsyncOperation { sceneIndex = index };
            return EngineLoop.pendingAsync;
        }

        /// <summary>Writes the saves, as the engine does when the application quits.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            EngineLoop.HasQuit = true;
        }

        /// <summary>Stands in for the browser: prints the address and keeps it, opens nothing.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
            EngineLoop.OpenedURLs.Add(url);
        }
    }

    public class AsyncOperation
    {
        internal int sceneIndex;
        public float progress { get; internal set; }
    }

    /// <summary>
    /// Kept in PlayerPrefs.txt in the working directory, one key a line: read on first use, written
    /// whole by Save().
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> loaded;

        static Dictionary<string, object> values
        {
            get
            {
                if (loaded == null)
                {
                    loaded = new Dictionary<string, object>();
                    foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
                    {
                        string[] parts = line.Split('\t');
                        loaded[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
                    }
                }
                return loaded;
            }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>A line is the type, the key and the value, split by tabs.</summary>
        public static void Save()
        {
            File.WriteAllLines(FileName, values.Select(pair => (pair.Value is int ? "int" : "string") + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f, 1f);

        public static bool operator ==(Color left, Color right)
        {
            return left.r == right.r && left.g == right.g && left.b == right.b && left.a == right.a;
        }

        public static bool operator !=(Color left, Color right)
        {
            return !(left == right);
        }

        public override bool Equals(object other)
        {
            return other is Color color && this == color;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 color)
        {
            return new Color(color.r / 255f, color.g / 255f, color.b / 255f, color.a / 255f);
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    /// <summary>The device's activity indicator: there is no device, so nothing to do.</summary>
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator()
        {
        }
    }
}
