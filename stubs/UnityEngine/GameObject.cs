// Stand-in for Unity's GameObject (see README.md): components, activation, tags, look-ups, SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal SceneData scene;
        bool _active = true;
        Transform _transform;

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws for a tag not
        /// defined in the tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform => _transform;
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            scene = Engine.templateDepth > 0 ? null : Engine.active;
            Engine.objects.Add(this);
            _transform = rect ? new RectTransform() : new Transform();
            Attach(_transform);
            Engine.Refresh(this);
        }
        internal void MakeRect()
        {
            if (_transform is RectTransform) return;
            var rt = new RectTransform();
            rt.Take(_transform);
            components[components.IndexOf(_transform)] = rt;
            rt.go = this;
            _transform.dead = true;
            _transform = rt;
        }
        internal void Attach(Component c) { c.go = this; components.Add(c); if (c is MonoBehaviour b) Engine.behaviours.Add(b); }
        internal void SetActiveRaw(bool v) => _active = v;
        internal bool dying;

        // In a scene (or kept), not destroyed and active up the parent chain.
        internal bool Live
        {
            get
            {
                if (!Alive || scene == null) return false;
                for (var t = _transform; t != null; t = t._parent) if (!t.gameObject._active || t.gameObject.dying) return false;
                return true;
            }
        }
        internal void SetScene(SceneData s)
        {
            scene = s;
            foreach (var t in _transform.children) t.gameObject.SetScene(s);
        }

        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            // On a destroyed object this stub returns quietly, where Unity throws
            // MissingReferenceException.
            if (_active == value || !Alive) return;
            _active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) { MakeRect(); return _transform; }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && c.Alive);
        public T[] GetComponents<T>() => components.Where(c => c is T && c.Alive).Cast<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => Walk(includeInactive).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Walk(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        // This object and its descendants, depth first (inactive ones only when asked).
        internal IEnumerable<GameObject> Walk(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var t in _transform.children.ToArray())
                foreach (var g in t.gameObject.Walk(includeInactive)) yield return g;
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);
        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, false);
        public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, true);
        void SendMessageUpwards(string m, object v, bool hasArg)
        {
            for (var t = _transform; t != null; t = t.parent) Engine.Send(t.gameObject, m, v, hasArg);
        }

        /// <summary>
        /// Only the whole name is compared here, while Unity also reads a name containing slashes
        /// as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.Live && g.name == name);
        /// <summary>
        /// An undefined tag gives null (or an empty array below) in this stub, while Unity throws
        /// for it.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.Live && g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.Live && g.tag == tag).ToArray();
    }
}
