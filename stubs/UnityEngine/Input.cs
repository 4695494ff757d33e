// Stand-in for Unity's Input and KeyCode (see README.md): buttons, keys and axes set by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, Mouse0, Mouse1,
        JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3
    }

    public static class Input
    {
        // Held inputs, and those pressed or released since the frame began (cleared after LateUpdate).
        internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        internal static void Set(string id, bool on)
        {
            if (on && held.Add(id)) down.Add(id);
            if (!on && held.Remove(id)) up.Add(id);
        }
        internal static void ClearEdges() { down.Clear(); up.Clear(); }
        internal static void Clear() { held.Clear(); ClearEdges(); axes.Clear(); }

        public static bool GetButton(string name) => held.Contains("b:" + name);
        public static bool GetButtonDown(string name) => down.Contains("b:" + name);
        public static bool GetButtonUp(string name) => up.Contains("b:" + name);
        /// <summary>
        /// An axis never set reads 0 here, where Unity throws for an axis name missing from the
        /// input settings; no smoothing is applied.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
        public static float GetAxisRaw(string name) => GetAxis(name);
        public static bool GetKey(KeyCode k) => held.Contains("k:" + k);
        public static bool GetKeyDown(KeyCode k) => down.Contains("k:" + k);
        public static bool GetKeyUp(KeyCode k) => up.Contains("k:" + k);
        public static bool GetMouseButton(int button) => held.Contains("m:" + button);
    }
}
