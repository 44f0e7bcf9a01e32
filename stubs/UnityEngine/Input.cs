// Stand-in for Unity's Input, Time and Cursor, not Unity itself: the host sets the keys and axes
// held in the current frame; time advances by the frame's real time scaled by timeScale.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, Escape, LeftShift }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>Host: the key goes down in the next frame and stays held until released.</summary>
        public static void Press(KeyCode key)
        {
            if (held.Add(key))
                down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);

        /// <summary>Host: Vertical, Horizontal, Mouse X or Mouse Y.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame() => down.Clear();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool anyKeyDown => down.Count > 0;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static bool GetButton(string buttonName) => buttonName == "Jump" && held.Contains(KeyCode.Space);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        static bool shown = true;
        static CursorLockMode mode;

        public static bool visible { get => shown; set => Setting.Change(ref shown, value, value ? "cursor shown" : "cursor hidden"); }

        public static CursorLockMode lockState
        {
            get => mode;
            set => Setting.Change(ref mode, value, value == CursorLockMode.Locked ? "cursor locked" : "cursor free");
        }
    }
}
