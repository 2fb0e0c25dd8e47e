// Stands in for the Unity engine: Transform (hierarchy, Find by path, local and world position/rotation/scale, point transforms).
// Inside a placeholder (blank asset), Find(path) makes the blank child on first look-up, unless Prefabs.txt says the
// prefab has none (or makes it inactive where it says so).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent/child tree with local position, rotation and scale, and builds world values
    /// by composing them up the parent chain. Unlike Unity, a transform inside a placeholder object
    /// makes missing children when they are looked up.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        // ---- hierarchy ----
        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value, true);
        }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_Parent) return;
            for (Transform t = p; t != null; t = t.m_Parent)
                if (t == this) { Debug.LogError("Cannot make a transform a child of itself"); return; }
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            bool was = m_GameObject.activeInHierarchy;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = m_Parent != null ? m_Parent.lossyScale : Vector3.one;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            EngineLoop.ActivationChanged(m_GameObject, was);
        }
        static float Div(float a, float b) => b == 0f ? a : a / b;

        internal void SetParentRaw(Transform p)
        {
            m_Parent?.m_Children.Remove(this);
            m_Parent = p;
            p?.m_Children.Add(this);
        }

        public Transform root
        {
            get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; }
        }
        // inside a placeholder without children, the first look-up makes one blank child: the item template a list's
        // prefab held (DataGroup/DataDynamic clone child 0); a template makes none of its own, unless Prefabs.txt says
        // how many items the object holds
        public int childCount
        {
            get
            {
                // Unlike Unity, where childCount only counts, reading it on an empty placeholder
                // adds children once. It adds the number Placeholders gives under "items", or else
                // one template "item" child, or none when this transform is itself a template.
                if (m_Children.Count == 0 && m_GameObject.m_IsPlaceholder && !m_Counted && !m_GameObject.m_Destroyed)
                {
                    m_Counted = true;
                    string items = Placeholders.Said(m_Parent, m_GameObject.name, "items");
                    for (int i = items != null ? int.Parse(items) : m_Template ? 0 : 1; i > 0; i--)
                        MakeChild(this, "item").m_Template = true;
                }
                return m_Children.Count;
            }
        }
        bool m_Template, m_Counted;
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }
        public IEnumerator GetEnumerator() => m_Children.ToArray().GetEnumerator();

        public Transform Find(string n)
        {
            Transform found = FindExisting(n);
            // Unlike Unity, which returns null for a path that doesn't exist, a placeholder builds
            // the missing steps of the path. It stops with null at a step that Placeholders marks
            // absent.
            if (found == null && m_GameObject.m_IsPlaceholder && !string.IsNullOrEmpty(n))
                found = MakePlaceholderPath(n);
            return found;
        }
        [Obsolete] public Transform FindChild(string n) => Find(n);

        internal Transform FindExisting(string n)
        {
            if (n == null) throw new NullReferenceException("Name cannot be null");
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                if (part == "..") { t = t.m_Parent; if (t == null) return null; continue; }
                Transform next = null;
                foreach (Transform c in t.m_Children) if (c.m_GameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        Transform MakePlaceholderPath(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = t.FindExisting(part);
                if (next == null)
                {
                    if (Placeholders.Says(t, part, "absent")) return null;
                    next = MakeChild(t, part);
                }
                t = next;
            }
            return t;
        }
        Transform MakeChild(Transform t, string part)
        {
            GameObject go = GameObject.MakePlaceholder(part, m_GameObject.m_IsAsset);
            go.m_ActiveSelf = !Placeholders.Says(t, part, "inactive");
            go.m_Transform.SetParentRaw(t);
            if (!go.m_IsAsset) EngineLoop.ActivationChanged(go, false);
            return go.m_Transform;
        }

        // ---- local values ----
        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Vector3 localEulerAngles { get => m_LocalRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        // ---- world values ----
        public Vector3 position
        {
            get => m_Parent != null ? m_Parent.TransformPoint(m_LocalPosition) : m_LocalPosition;
            set => localPosition = m_Parent != null ? m_Parent.InverseTransformPoint(value) : value;
        }
        public Quaternion rotation
        {
            get => m_Parent != null ? m_Parent.rotation * m_LocalRotation : m_LocalRotation;
            set => localRotation = m_Parent != null ? Quaternion.Inverse(m_Parent.rotation) * value : value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => m_Parent != null ? Vector3.Scale(m_Parent.lossyScale, m_LocalScale) : m_LocalScale;

        // local point -> world point
        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return m_Parent != null ? m_Parent.TransformPoint(v) : v;
        }
        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_Parent != null) p = m_Parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }
}
