// A plain stand-in for the Unity engine: saved settings in a plain text file, quitting, colours.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, string> values;

        /// <summary>
        /// Reads the saved values from the file, one "key=value" a line; a missing file is empty.
        /// </summary>
        internal static void Open(string path)
        {
            file = path;
            values = File.Exists(path)
                ? File.ReadLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        static void Set(string key, string value)
        {
            values[key] = value;
            // In this stub each set rewrites the whole file at once. Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        internal static bool quit;

        public static void Quit()
        {
            quit = true;
        }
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

        public static Color white => new Color(1f, 1f, 1f);
        public static Color cyan => new Color(0f, 1f, 1f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color red => new Color(1f, 0f, 0f);

        /// <summary>
        /// In this stub the four colours above print by name. Unity prints every colour as its RGBA
        /// values.
        /// </summary>
        public override string ToString()
        {
            var names = new Dictionary<Color, string> { [white] = "white", [cyan] = "cyan", [green] = "green", [red] = "red" };
            return names.TryGetValue(this, out var name) ? name : $"RGBA({r}, {g}, {b}, {a})";
        }
    }
}
