// Stand-in for Unity's Application, Cursor and Screen (see README.md): plain state.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static string DefaultDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
        /// <summary>
        /// This is settable here, unlike Unity's read-only persistentDataPath.
        /// </summary>
        public static string persistentDataPath { get; set; } = DefaultDataPath;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }

    public enum FullScreenMode { FullScreenWindow }

    public static class Screen
    {
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
        public static void SetResolution(int w, int h, FullScreenMode mode) { width = w; height = h; }
    }
}
