// Stand-in for UnityEngine's Input (Unity is not part of this project): a settable state, no devices.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Axes and mouse buttons are set through PlayerHost.SetAxis / SetMouseButton.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<int> buttonsUpThisFrame = new HashSet<int>();
        static readonly HashSet<int> buttonsUpNextFrame = new HashSet<int>();

        internal static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        static readonly HashSet<int> buttonsHeld = new HashSet<int>();
        static readonly HashSet<int> buttonsDownThisFrame = new HashSet<int>();
        static readonly HashSet<int> buttonsDownNextFrame = new HashSet<int>();

        /// <summary>Pressed: down during the next frame, then held; released: up during the next frame.</summary>
        internal static void SetMouseButton(int button, bool down)
        {
            if (down) { buttonsDownNextFrame.Add(button); return; }
            buttonsHeld.Remove(button);
            buttonsUpNextFrame.Add(button);
        }

        static Touch[] touches = new Touch[0];
        internal static void SetTouches(Touch[] t) { touches = t ?? new Touch[0]; }

        /// <summary>Called as a frame begins (from Time.Advance) and ends.</summary>
        internal static void BeginFrame()
        {
            buttonsUpThisFrame.Clear();
            buttonsUpThisFrame.UnionWith(buttonsUpNextFrame);
            buttonsUpNextFrame.Clear();
            buttonsDownThisFrame.Clear();
            buttonsDownThisFrame.UnionWith(buttonsDownNextFrame);
            buttonsHeld.UnionWith(buttonsDownNextFrame);
            buttonsDownNextFrame.Clear();
        }

        internal static void EndFrame() { buttonsUpThisFrame.Clear(); buttonsDownThisFrame.Clear(); }

        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }

        public static bool GetMouseButton(int button) { return buttonsHeld.Contains(button); }
        public static bool GetMouseButtonDown(int button) { return buttonsDownThisFrame.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return buttonsUpThisFrame.Contains(button); }

        /// <summary>As on a device, the first touch moves the mouse position.</summary>
        public static Vector3 mousePosition { get { return touches.Length > 0 ? (Vector3)touches[0].position : PlayerHost.mousePosition; } }
        public static Vector3 acceleration { get { return PlayerHost.acceleration; } }

        public static int touchCount { get { return touches.Length; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static Touch GetTouch(int index) { return touches[index]; }
    }
}
