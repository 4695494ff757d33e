// Stand-in for Unity's UnityEngine.SceneManagement (see README.md): a build list and host-built scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    internal sealed class SceneData
    {
        internal readonly string name, path; internal readonly int buildIndex;
        internal SceneData(string name, int buildIndex, string path) { this.name = name; this.buildIndex = buildIndex; this.path = path; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal SceneData data;
        internal Scene(SceneData d) { data = d; }
        public string name => data?.name;
        public int buildIndex => data?.buildIndex ?? -1;
    }

    /// <summary>
    /// Only Single exists here; Unity also has Additive.
    /// </summary>
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        internal static SceneData next;     // a load waiting for the end of the frame
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();

        internal static void Clear() { sceneLoaded = null; sceneUnloaded = null; next = null; builders.Clear(); }

        internal static string[] BuildList() =>
            File.Exists(Host.BuildListPath) ? File.ReadAllLines(Host.BuildListPath).Select(l => l.Trim()).Where(l => l.Length > 0).ToArray() : new string[0];
        internal static string NameOf(string path) => Path.GetFileNameWithoutExtension(path);

        public static Scene GetActiveScene() => new Scene(Engine.active);

        public static void LoadScene(string sceneName)
        {
            var list = BuildList();
            int i = Array.FindIndex(list, p => NameOf(p) == sceneName);
            if (i < 0) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings."); return; }
            next = new SceneData(NameOf(list[i]), i, list[i]);
        }
        public static void LoadScene(int sceneBuildIndex)
        {
            var list = BuildList();
            if (sceneBuildIndex < 0 || sceneBuildIndex >= list.Length) { Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings."); return; }
            next = new SceneData(NameOf(list[sceneBuildIndex]), sceneBuildIndex, list[sceneBuildIndex]);
        }

        // Unloads the active scene (keeping DontDestroyOnLoad objects) and builds the new one.
        internal static void Load(SceneData scene)
        {
            var old = Engine.active;
            GameObject left;
            while ((left = Engine.objects.FirstOrDefault(g => g.scene == old)) != null) Engine.Kill(left.transform.root.gameObject);
            foreach (UnityAction<Scene> h in sceneUnloaded?.GetInvocationList() ?? new Delegate[0]) Engine.Guard(() => h(new Scene(old)));
            Engine.active = scene;
            // A scene with no registered builder comes up empty, unlike Unity, which loads the
            // scene's saved contents.
            if (builders.TryGetValue(scene.name, out var build))
            {
                int depth = Engine.scriptDepth; Engine.scriptDepth = 0;
                try { build(); } finally { Engine.scriptDepth = depth; }
            }
            foreach (UnityAction<Scene, LoadSceneMode> h in sceneLoaded?.GetInvocationList() ?? new Delegate[0]) Engine.Guard(() => h(new Scene(scene), LoadSceneMode.Single));
        }
    }

    public static class SceneUtility
    {
        public static string GetScenePathByBuildIndex(int buildIndex)
        {
            var list = SceneManager.BuildList();
            return buildIndex >= 0 && buildIndex < list.Length ? list[buildIndex] : "";
        }
    }
}
