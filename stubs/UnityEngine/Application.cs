// Stand-in for Unity's Application, Screen, QualitySettings, AudioListener and JsonUtility, not
// Unity itself: settings keep the value they are given and print a line when it changes, JSON goes
// through System.Text.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>PERSISTENT_DATA_PATH where it is set, else a folder under the user's local application data.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-scripts");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            Engine.Print("quit");
            Engine.Quit = true;
        }

        public static void OpenURL(string url) => Engine.Print("open " + url);
    }

    public static class Screen
    {
        static bool full = true;

        public static bool fullScreen { get => full; set => Setting.Change(ref full, value, value ? "fullscreen" : "windowed"); }

        /// <summary>
        /// Unlike Unity, which applies a resolution switch when the frame ends, this stub has
        /// fullScreen return the new value at once.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            full = fullscreen;
            Engine.Print("resolution " + width + "x" + height + (fullscreen ? " fullscreen" : " windowed"));
        }
    }

    public enum ShadowResolution { Low, Medium, High, VeryHigh }

    public static class QualitySettings
    {
        static int mipmapLimit;
        static ShadowResolution shadows = ShadowResolution.VeryHigh;
        static int samples = 8;

        public static int globalTextureMipmapLimit { get => mipmapLimit; set => Setting.Change(ref mipmapLimit, value, "texture mipmap limit " + value); }
        public static ShadowResolution shadowResolution { get => shadows; set => Setting.Change(ref shadows, value, "shadows " + value); }
        public static int antiAliasing { get => samples; set => Setting.Change(ref samples, value, "anti-aliasing " + value); }
    }

    public static class AudioListener
    {
        static float level = 1f;

        public static float volume { get => level; set => Setting.Change(ref level, value, FormattableString.Invariant($"volume {value}")); }
    }

    static class Setting
    {
        /// <summary>Keeps the value, and prints the line when it differs from the one kept.</summary>
        internal static void Change<T>(ref T kept, T value, string line)
        {
            if (!EqualityComparer<T>.Default.Equals(kept, value))
                Engine.Print(line);
            kept = value;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions plain = new JsonSerializerOptions { IncludeFields = true };
        static readonly JsonSerializerOptions pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        /// <summary>
        /// Unlike Unity's JsonUtility, which writes public and [SerializeField] fields only,
        /// System.Text.Json here also writes public properties and leaves out private
        /// [SerializeField] fields.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : plain);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, plain);
    }
}
