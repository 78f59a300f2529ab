// Stand-in for the Unity engine's input, time and screen (UnityEngine). The host sets them
// through Engine; a mouse press, release, button press or touch lasts one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Static readers hand back fields the host writes; held, the axes and the mouse position
    /// outlive EndFrame and keep their values until the host changes them.
    /// </summary>
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static bool held, down, up;
        internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly List<Touch> current = new List<Touch>();

        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

        public static int touchCount { get { return current.Count; } }
        public static Touch[] touches { get { return current.ToArray(); } }
        public static Touch GetTouch(int index) { return current[index]; }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }

        internal static void EndFrame()
        {
            down = up = false;
            buttonsDown.Clear();
            current.Clear();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 800 in this stub, unlike Unity, which reports the real screen size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 800; } }
    }
}
