// Stand-in for Unity's prefab assets (see README.md): reads the plain indented prefab format into a
// template GameObject tree that belongs to no scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's serialized prefab files, this reads an indented text format: two spaces per
    /// nesting level, an object name, then after a colon comma-separated tag=, inactive, trigger,
    /// RectTransform or component type names.
    /// </summary>
    internal static class Prefab
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Read(string file)
        {
            var stack = new List<GameObject>();
            GameObject root = null;
            Engine.templateDepth++;
            try
            {
                foreach (var raw in File.ReadAllLines(file))
                {
                    string text = raw.TrimEnd();
                    if (text.Trim().Length == 0) continue;
                    int level = (text.Length - text.TrimStart(' ').Length) / 2;
                    text = text.Trim();
                    int colon = text.IndexOf(':');
                    var go = new GameObject(colon < 0 ? text : text.Substring(0, colon).Trim());
                    if (level == 0) root = go;
                    else go.transform.SetParent(stack[level - 1].transform, false);
                    if (stack.Count > level) stack.RemoveRange(level, stack.Count - level);
                    stack.Add(go);
                    bool trigger = false;
                    foreach (var item in colon < 0 ? new string[0] : text.Substring(colon + 1).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
                    {
                        if (item.StartsWith("tag=")) go.tag = item.Substring(4);
                        else if (item == "inactive") go.SetActive(false);
                        else if (item == "trigger") trigger = true;
                        else if (item == "RectTransform") go.MakeRect();
                        else if (Find(item) is Type t) go.AddComponent(t);
                        else Debug.LogError(file + ": unknown component " + item);
                    }
                    if (trigger) foreach (var c in go.GetComponents<Collider>()) c.isTrigger = true;
                }
            }
            finally { Engine.templateDepth--; }
            return root;
        }

        // A Component type by simple name, in the stand-in or any loaded assembly (the game's included).
        static Type Find(string name)
        {
            if (types.TryGetValue(name, out var t)) return t;
            try { System.Reflection.Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                t = all.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract);
                if (t != null) return types[name] = t;
            }
            return null;
        }
    }
}
