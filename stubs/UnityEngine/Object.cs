// Stands in for the Unity engine: UnityEngine.Object (name, Instantiate cloning a hierarchy, Destroy, DontDestroyOnLoad),
// with Unity's null semantics (a destroyed object compares equal to null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        readonly int m_InstanceID = ++s_NextId;
        string m_Name = "";
        internal bool m_Destroyed;

        public string name
        {
            get { return this is Component c ? (c.m_GameObject != null ? c.m_GameObject.name : "") : m_Name; }
            set { if (this is Component c) { if (c.m_GameObject != null) c.m_GameObject.name = value; } else m_Name = value ?? ""; }
        }

        public override int GetHashCode() => m_InstanceID;
        public override bool Equals(object other) => other is Object o ? this == o : (other == null && m_Destroyed);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => !IsNull(exists);

        // ---- Instantiate ----
        public static Object Instantiate(Object original) => CloneObject(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => CloneObject(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => CloneObject(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => CloneObject(original, null, false, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => CloneObject(original, parent, false, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)CloneObject(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)CloneObject(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)CloneObject(original, parent, worldPositionStays, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)CloneObject(original, null, false, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)CloneObject(original, parent, false, position, rotation);

        static Object CloneObject(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.m_GameObject;
            if (srcGo == null)
            {
                // a plain asset (material, texture, ...): a copy of its fields
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (var kv in map)
                if (kv.Value is Component comp && !(comp is Transform))
                    CopyFields(kv.Key, comp, map);
            Transform t = root.transform;
            Transform srcT = srcGo.transform;
            if (parent != null)
            {
                t.SetParentRaw(parent);
                if (position.HasValue) { t.position = position.Value; t.rotation = rotation.Value; }
                else if (worldStays) { t.position = srcT.position; t.rotation = srcT.rotation; }
            }
            else if (position.HasValue) { t.localPosition = position.Value; t.localRotation = rotation.Value; }
            EngineLoop.RegisterTree(root);
            EngineLoop.ActivateTree(root);
            return original is GameObject ? root : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Tag = src.m_Tag;
            go.layer = src.layer;
            go.m_IsPlaceholder = src.m_IsPlaceholder;
            map[src] = go;
            Transform st = src.transform, t = go.transform;
            map[st] = t;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform) continue;
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.m_GameObject = go;
                if (c is Behaviour b) ((Behaviour)clone).m_Enabled = b.m_Enabled;
                go.m_Components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in st.m_Children.ToArray())
                CloneTree(child.gameObject, map).transform.SetParentRaw(t);
            return go;
        }

        // Copies the fields of a component into its clone: references into the cloned hierarchy go to their clones.
        // The game's own types keep only what Unity serializes (public or [SerializeField]); stand-in types keep every field.
        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
        {
            bool stub = IsStubType(src.GetType());
            foreach (FieldInfo f in InstanceFields(src.GetType()))
            {
                if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                if (!stub && !IsSerialized(f)) continue;
                f.SetValue(dst, CopyValue(f.GetValue(src), map, stub, 0));
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, bool stub, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || depth > 7) return v;
            if (v is Array arr)
            {
                Array copy = (Array)arr.Clone();
                if (arr.Rank == 1) for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, stub, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) list.Add(CopyValue(item, map, stub, depth + 1));
                return list;
            }
            if (!t.IsValueType && t.IsSerializable && !stub && t.GetConstructor(Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(t))
            {
                object copy = Activator.CreateInstance(t);
                foreach (FieldInfo f in InstanceFields(t))
                    if (IsSerialized(f)) f.SetValue(copy, CopyValue(f.GetValue(v), map, stub, depth + 1));
                return copy;
            }
            // Structs come back as they are, so a reference to a cloned object held inside a
            // struct field keeps pointing at the original, unlike Unity, which remaps such
            // references too.
            return v;
        }

        internal static bool IsStubType(Type t)
        {
            string asm = t.Assembly.GetName().Name;
            return asm == "UnityEngine" || asm == "Plugins";
        }

        static bool IsSerialized(FieldInfo f) =>
            !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        // instance fields of a component type, up to (not including) the engine's own bookkeeping classes
        internal static IEnumerable<FieldInfo> InstanceFields(Type t)
        {
            for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        // ---- Destroy ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.QueueDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.m_GameObject;
            // Marks the root of the hierarchy even when given an object lower down; Unity applies
            // DontDestroyOnLoad only to root objects or their components.
            if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

    }
}
