// Stand-in for Unity's Transform (see README.md): the object tree and local/world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform() { }
        internal void Take(Transform t)
        {
            _parent = t._parent; children = t.children;
            localPosition = t.localPosition; localRotation = t.localRotation; localScale = t.localScale;
            if (_parent != null) _parent.children[_parent.children.IndexOf(t)] = this;
            foreach (var c in children) c._parent = this;
        }

        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;

        internal Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this) return;
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (p != null && p.gameObject.scene != gameObject.scene) gameObject.SetScene(p.gameObject.scene);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(ps.x == 0 ? 0 : scale.x / ps.x, ps.y == 0 ? 0 : scale.y / ps.y, ps.z == 0 ? 0 : scale.z / ps.z);
            }
            Engine.Refresh(gameObject);
        }

        public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
        public Transform GetChild(int index) => children[index];
        public int GetSiblingIndex() => _parent == null ? 0 : _parent.children.IndexOf(this);
        // A direct child by name (inactive ones too); "a/b" walks down.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                Transform hit = null;
                foreach (var c in t.children) if (c.gameObject.name == part) { hit = c; break; }
                if (hit == null) return null;
                t = hit;
            }
            return t;
        }
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public void Rotate(Vector3 euler) => localRotation = localRotation * Quaternion.Euler(euler);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void Translate(Vector3 v) => position += rotation * v;
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 p) { if ((p - position).sqrMagnitude > 0) rotation = Quaternion.LookRotation(p - position); }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        Vector2 size = new Vector2(100, 100);
        internal RectTransform() { }
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        /// <summary>
        /// This is internal here, while Unity exposes sizeDelta publicly.
        /// </summary>
        internal Vector2 sizeDelta { get => size; set => size = value; }
        /// <summary>
        /// The rect and the world corners are always centred on the transform here; Unity places
        /// them by the pivot, which this stub does not have.
        /// </summary>
        public Rect rect => new Rect(-size.x / 2, -size.y / 2, size.x, size.y);
        public void SetSizeWithCurrentAnchors(Axis axis, float s)
        {
            if (axis == Axis.Horizontal) size.x = s; else size.y = s;
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            float w = size.x / 2, h = size.y / 2;
            corners[0] = TransformPoint(new Vector3(-w, -h));
            corners[1] = TransformPoint(new Vector3(-w, h));
            corners[2] = TransformPoint(new Vector3(w, h));
            corners[3] = TransformPoint(new Vector3(w, -h));
        }
    }
}
