// Stand-in for Unity's engine core (see README.md): object registry, messages, activation, destroy, cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static int gen;                 // bumped by Host.Reset: every older object reads as destroyed
        internal static int scriptDepth;         // > 0 while game code runs (script context)
        internal static int templateDepth;       // > 0 while building objects outside every scene
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();   // creation order
        internal static List<GameObject> pending = new List<GameObject>();            // awaiting Awake/OnEnable
        internal static List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        internal static List<(Object obj, double at)> destroys = new List<(Object, double)>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static SceneData active = new SceneData("", -1, ""), ddol = new SceneData("DontDestroyOnLoad", -1, "");
        internal static double time, unscaledTime;
        internal static int frame;

        internal static void Clear()
        {
            gen++;
            objects.Clear(); behaviours.Clear(); pending.Clear(); toStart.Clear(); destroys.Clear(); routines.Clear();
            active = new SceneData("", -1, ""); ddol = new SceneData("DontDestroyOnLoad", -1, "");
            time = unscaledTime = 0; frame = 0; scriptDepth = templateDepth = 0; methods.Clear();
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string, Type, bool), MethodInfo> methods = new Dictionary<(Type, string, Type, bool), MethodInfo>();
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // A method by name on the type or its bases: with an argument, a 1-parameter one that takes it, else a 0-parameter one.
        internal static MethodInfo Method(Type type, string name, Type argType, bool hasArg)
        {
            var key = (type, name, argType, hasArg);
            if (methods.TryGetValue(key, out var found)) return found;
            MethodInfo one = null, none = null;
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var m in t.GetMethods(All))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0) none ??= m;
                    else if (ps.Length == 1 && hasArg && (argType == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsAssignableFrom(argType))) one ??= m;
                }
            return methods[key] = one ?? none;
        }

        internal static void Message(Component c, string name, params object[] args)
        {
            var m = Method(c.GetType(), name, args.Length > 0 ? args[0]?.GetType() : null, args.Length > 0);
            if (m != null) Call(c, m, args);
        }

        internal static void Call(Component c, MethodInfo m, object[] args)
        {
            if (m.GetParameters().Length == 0) args = Array.Empty<object>();
            Guard(() =>
            {
                if (m.Invoke(c, args) is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            });
        }

        // Runs game code in script context; an exception is logged as an error and play goes on.
        internal static void Guard(Action a)
        {
            scriptDepth++;
            try { a(); }
            catch (Exception e) { LogException(e); }
            finally { scriptDepth--; }
        }

        /// <summary>
        /// This logs one line: the type, the message and the first stack frame outside System and
        /// UnityEngine. Unity logs the whole stack trace.
        /// </summary>
        internal static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string line = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim())
                .FirstOrDefault(l => l.StartsWith("at ") && !l.StartsWith("at System.") && !l.StartsWith("at UnityEngine."));
            Debug.LogError(e.GetType().Name + ": " + e.Message + (line != null ? " " + line : ""));
        }

        internal static void Send(GameObject go, string name, object arg, bool hasArg)
        {
            if (!go || !go.Live) return;   // inactive objects get no messages
            foreach (var c in go.components.ToArray())
            {
                if (!c.Alive) continue;
                var m = Method(c.GetType(), name, arg?.GetType(), hasArg);
                if (m != null) Call(c, m, new[] { arg });
            }
        }

        // ---- activation ----
        // Brings Awake/OnEnable/OnDisable in line with the object's state: at once in script context;
        // in host context a component not yet awoken gets Awake/OnEnable at the next frame step.
        internal static void Refresh(GameObject go)
        {
            if (!go.Alive || go.scene == null) return;
            bool now = scriptDepth > 0;
            Sync(go, now);
            if (!now && go.Live && !pending.Contains(go)) pending.Add(go);
        }

        internal static void Sync(GameObject go, bool allowOn)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour b && b.Alive && b.go == go)
                {
                    if (go.Live && (allowOn || b.awoken))
                    {
                        if (!b.awoken) { b.awoken = true; Message(b, "Awake"); }
                        if (b.enabled && !b.on && go.Live && b.Alive)
                        {
                            b.on = true;
                            Message(b, "OnEnable");
                            if (!b.started && !toStart.Contains(b)) toStart.Add(b);
                        }
                    }
                    if (b.on && (!go.Live || !b.enabled)) { b.on = false; Message(b, "OnDisable"); }
                }
            if (!go.Live) foreach (var r in routines) if (r.owner.go == go) r.done = true;
            foreach (var t in go.transform.children.ToArray()) Sync(t.gameObject, allowOn);
        }

        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                var p = pending.ToArray(); pending.Clear();
                foreach (var go in p) if (go.Live) Sync(go, true);
            }
        }

        // ---- destroy ----
        internal static void Kill(Object o)
        {
            // Only a GameObject is torn down. Destroying a component here leaves it attached,
            // where Unity removes it. No OnDestroy message is sent, where Unity sends one to each
            // script.
            if (!o.Alive) return;
            if (o is GameObject go)
            {
                var all = go.Walk(true).ToList();
                go.dying = true;
                Sync(go, false);
                go.transform._parent?.children.Remove(go.transform);
                foreach (var g in all)
                {
                    g.dead = true; objects.Remove(g); pending.Remove(g);
                    foreach (var c in g.components) { c.dead = true; if (c is MonoBehaviour b) behaviours.Remove(b); }
                }
            }
        }

        internal static void RunDestroys()
        {
            var due = destroys.Where(d => d.at <= time + 1e-6).ToList();
            destroys.RemoveAll(d => d.at <= time + 1e-6);
            foreach (var d in due) Kill(d.obj);
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 pos, Quaternion rot)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component from, Component to)>();
            templateDepth++;
            GameObject root;
            try { root = CopyTree(src, map, pairs); }
            finally { templateDepth--; }
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            root.name = src.name + "(Clone)";
            var t = root.transform;
            if (parent != null)
            {
                root.SetScene(parent.gameObject.scene);
                t._parent = parent; parent.children.Add(t);
                if (placed) { t.position = pos; t.rotation = rot; }
            }
            else
            {
                root.SetScene(active);
                if (placed) { t.localPosition = pos; t.localRotation = rot; }
                else { t.localPosition = src.transform.position; t.localRotation = src.transform.rotation; }
            }
            Refresh(root);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject s, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(s.name, s.transform is RectTransform) { tag = s.tag };
            g.SetActiveRaw(s.activeSelf);
            map[s] = g; map[s.transform] = g.transform;
            g.transform.localPosition = s.transform.localPosition;
            g.transform.localRotation = s.transform.localRotation;
            g.transform.localScale = s.transform.localScale;
            if (s.transform is RectTransform sr) ((RectTransform)g.transform).sizeDelta = sr.sizeDelta;
            foreach (var c in s.components)
            {
                if (c is Transform || !c.Alive) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(n);
                map[c] = n; pairs.Add((c, n));
            }
            foreach (var ct in s.transform.children)
            {
                var cg = CopyTree(ct.gameObject, map, pairs);
                cg.transform._parent = g.transform; g.transform.children.Add(cg.transform);
            }
            return g;
        }

        /// <summary>
        /// This copies every instance field, private and non-serialized ones too. Unity's
        /// Instantiate copies serialized fields only and leaves the others at their initial values.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).SetEnabledRaw(fb.enabled);
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(All))
                    f.SetValue(to, MapValue(f.GetValue(from), map));
        }

        /// <summary>
        /// Arrays and List&lt;T&gt; are rebuilt, but any other object, such as a [Serializable]
        /// class instance, stays shared with the original. Unity gives the clone its own copy.
        /// </summary>
        static object MapValue(object v, Dictionary<object, object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(MapValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in l) nl.Add(MapValue(e, map));
                    return nl;
                default: return v;
            }
        }

        // ---- coroutines ----
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            var r = new Coroutine { owner = owner, routine = e };
            if (!owner || !owner.gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner?.name + "' is inactive!");
                r.done = true; return r;
            }
            routines.Add(r);
            r.Step();
            return r;
        }

        internal static void RunRoutines()
        {
            foreach (var r in routines.ToArray())
                if (!r.done && r.lastFrame < frame && r.Ready()) r.Step();
            routines.RemoveAll(r => r.done);
        }

        // ---- frame messages ----
        internal static void Broadcast(string name)
        {
            foreach (var b in behaviours.ToArray())
                if (b.Alive && b.started && b.on && b.go.Live) Message(b, name);
        }

        internal static void RunStarts()
        {
            while (toStart.Count > 0)
            {
                var s = toStart.ToArray(); toStart.Clear();
                foreach (var b in s)
                    if (b.Alive && !b.started && b.on && b.go.Live) { b.started = true; Message(b, "Start"); }
            }
        }
    }
}
