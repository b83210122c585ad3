// Stand-in for the Unity engine: time, screen, application, log, settings, math and the
// rendering components as plain data (nothing is drawn).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        Landscape = 3,
        LandscapeRight = 4
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>
    /// A 1080x1920 phone, turned in landscape.
    /// </summary>
    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        public static int sleepTimeout = SleepTimeout.SystemSetting;

        static bool landscape
        {
            get { return orientation == ScreenOrientation.LandscapeLeft || orientation == ScreenOrientation.LandscapeRight; }
        }

        public static int width
        {
            get { return landscape ? 1920 : 1080; }
        }

        public static int height
        {
            get { return landscape ? 1080 : 1920; }
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public enum SystemLanguage
    {
        Arabic,
        Chinese,
        English,
        French,
        Indonesian,
        Japanese,
        Portuguese,
        Russian,
        ChineseSimplified,
        ChineseTraditional,
        Unknown
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// The machine's UI language (LANG); languages with no value here are Unknown.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo ui = CultureInfo.CurrentUICulture;
                if (ui.TwoLetterISOLanguageName == "zh")
                    return ui.Name.Contains("Hant") || ui.Name.EndsWith("TW") || ui.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                SystemLanguage language;
                string english = ui.IsNeutralCulture ? ui.EnglishName : ui.Parent.EnglishName;
                return Enum.TryParse(english, out language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            // Only logs and raises the host's quit flag, so Program stops reading commands.
            // Unity's Quit ends the player.
            Host.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// Settings kept in a plain file, one "key type value" line each, written at every change.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        internal static void Open(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                if (parts[1] == "int")
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else if (parts[1] == "float")
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                else
                    values[parts[0]] = parts[2];
            }
        }

        /// <summary>
        /// Private here, whereas Unity's PlayerPrefs.Save is public; the file is written only
        /// through Set.
        /// </summary>
        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "\t" + (pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t"
                    + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            Save();
        }

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T t ? t : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Get(key, defaultValue);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// Rounds half to even, as Unity's does.
        /// </summary>
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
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

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    /// <summary>
    /// A blank placeholder of the given size in world units.
    /// </summary>
    public class Sprite : Object
    {
        public Bounds bounds;

        /// <summary>
        /// Unity has no public Sprite constructor, since sprites come from Sprite.Create or from
        /// assets. This one lets the scenes make named placeholders.
        /// </summary>
        public Sprite(string name, float width, float height)
        {
            this.name = name;
            bounds.size = new Vector3(width, height, 0);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// The loaded scene's first camera.
        /// </summary>
        public static Camera main
        {
            // No tag is checked here. Unity's Camera.main returns only a camera tagged MainCamera,
            // so any Camera counts in this stub.
            get { return FindObjectOfType(typeof(Camera)) as Camera; }
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasRenderer : Component
    {
        /// <summary>
        /// A public field here, which Show reads directly. Unity's CanvasRenderer exposes alpha
        /// only through GetAlpha and SetAlpha.
        /// </summary>
        public float alpha = 1;

        public void SetAlpha(float value)
        {
            alpha = value;
        }
    }
}
