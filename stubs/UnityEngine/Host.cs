// Stand-in for Unity's player loop (see README.md): the host surface that the start and the tests use
// to play Unity's part (frames, input, scenes, messages, logs).
using System;
using System.IO;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public static string ResourcesPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static string BuildListPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "SceneList.txt");
        public static float FrameTime { get; set; } = 1 / 60f;
        public static Action<string> LogHandler { get; set; }

        internal static void AddLog(string line) { LogHandler?.Invoke(line); }

        // Clears all engine state; every existing object reads as destroyed afterwards.
        public static void Reset()
        {
            Engine.Clear();
            SceneManager.Clear();
            Input.Clear();
            EventSystem.Clear();
            Resources.cache.Clear();
            Time.timeScale = 1; Time.deltaTime = 0;
            Cursor.lockState = CursorLockMode.None; Cursor.visible = true;
            Screen.SetResolution(1920, 1080, FullScreenMode.FullScreenWindow);
        }

        public static void RegisterScene(string name, Action build) => SceneManager.builders[name] = build;

        // Loads a scene now, as a pending load does at the end of a frame.
        public static void LoadScene(string name)
        {
            var list = SceneManager.BuildList();
            int i = Array.FindIndex(list, p => SceneManager.NameOf(p) == name);
            SceneManager.Load(new SceneData(name, i, i < 0 ? "" : list[i]));
        }

        public static void Frame() => Frame(FrameTime);
        public static void Frame(float step)
        {
            Engine.frame++;
            Time.deltaTime = step * Time.timeScale;
            Engine.time += Time.deltaTime;
            Engine.unscaledTime += step;
            Engine.RunPending();
            Engine.RunDestroys();   // an object destroyed in its Awake is gone before Start
            Engine.RunStarts();
            if (Time.deltaTime > 0) Engine.Broadcast("FixedUpdate");
            EventSystem.InputStep();
            Engine.Broadcast("Update");
            Engine.RunRoutines();
            Engine.Broadcast("LateUpdate");
            Input.ClearEdges();
            Engine.RunDestroys();
            if (SceneManager.next != null)
            {
                var next = SceneManager.next; SceneManager.next = null;
                SceneManager.Load(next);
            }
        }
        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
        // Frames of FrameTime until that much unscaled time has passed.
        public static void Run(float seconds)
        {
            double end = Engine.unscaledTime + seconds - 1e-6;
            while (Engine.unscaledTime < end) Frame();
        }

        public static void Press(string button) => Input.Set("b:" + button, true);
        public static void Release(string button) => Input.Set("b:" + button, false);
        public static void Tap(string button) { Press(button); Frame(); Release(button); Frame(); }
        public static void SetAxis(string axis, float value) => Input.axes[axis] = value;
        public static void PressKey(KeyCode key) => Input.Set("k:" + key, true);
        public static void ReleaseKey(KeyCode key) => Input.Set("k:" + key, false);
        public static void SetMouseButton(int button, bool held) => Input.Set("m:" + button, held);

        // Delivers a message as the engine would (script context; exceptions logged as errors).
        public static void Send(GameObject go, string message, object arg = null) => Engine.Send(go, message, arg, arg != null);
    }
}
