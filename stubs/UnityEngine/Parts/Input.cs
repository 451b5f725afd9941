// Stands in for the Unity engine: Input, Touch, TouchPhase and KeyCode, fed by the host (Host.Touch / Host.PressKey).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
    }

    public static class Input
    {
        static Touch[] s_Touches = new Touch[0];
        static bool s_MouseDown;
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_MouseDown; }
        public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key); }

        // Host side. For the next frame: one touch Began at screenPos, mouse button 0 down there.
        internal static void HostTouch(Vector2 screenPos)
        {
            s_Touches = new[] { new Touch { fingerId = 0, position = screenPos, phase = TouchPhase.Began } };
            s_MouseDown = true;
            mousePosition = new Vector3(screenPos.x, screenPos.y, 0f);
        }

        // Host side: GetKeyDown(key) true during the next frame.
        internal static void HostKey(KeyCode key) { s_Keys.Add(key); }

        // Host side, after LateUpdate: clears one-frame input. mousePosition stays.
        internal static void HostEndFrame()
        {
            s_MouseDown = false;
            s_Touches = new Touch[0];
            s_Keys.Clear();
        }

        // Host side (Host.Reset): forgets all input, mousePosition included.
        internal static void HostReset()
        {
            HostEndFrame();
            mousePosition = Vector3.zero;
        }
    }
}
