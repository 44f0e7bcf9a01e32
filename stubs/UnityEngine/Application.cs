// Stand-in for Unity's Application, Screen, QualitySettings, AudioListener and JsonUtility, not
// Unity itself: settings keep the value they are given, JSON goes through System.Text.Json.
using System;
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

        public static bool fullScreen
        {
            get => full;
            set
            {
                if (full != value)
                    Engine.Print(value ? "fullscreen" : "windowed");
                full = value;
            }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            full = fullscreen;
            Engine.Print("resolution " + width + "x" + height + (fullscreen ? " fullscreen" : " windowed"));
        }
    }

    public enum ShadowResolution { Low, Medium, High, VeryHigh }

    public static class QualitySettings
    {
        public static int globalTextureMipmapLimit;
        public static ShadowResolution shadowResolution = ShadowResolution.VeryHigh;
        public static int antiAliasing = 8;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions plain = new JsonSerializerOptions { IncludeFields = true };
        static readonly JsonSerializerOptions pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : plain);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, plain);
    }
}
