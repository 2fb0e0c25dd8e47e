// Stands in for the Unity engine: GameObject (components, activation, tag/layer, Find, SendMessage), with the
// placeholder rules for blank assets (a missing component asked of a placeholder by GetComponent or
// GetComponentInChildren is added blank, unless Prefabs.txt says the object has none).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal string m_Tag = "Untagged";
        internal bool m_IsPlaceholder;   // a blank asset: Find and GetComponent make what is asked for
        internal bool m_IsAsset;         // loaded asset (prefab): not in the scene, no lifecycle
        internal bool m_DontDestroyOnLoad;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (register) EngineLoop.RegisterTree(this);
        }

        // a blank asset or part of one, named after it
        internal static GameObject MakePlaceholder(string name, bool asset)
        {
            var go = new GameObject(name, !asset);
            go.m_IsPlaceholder = true;
            go.m_IsAsset = asset;
            return go;
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any int is kept as the layer in this stub, unlike Unity, which rejects a layer outside 0
        /// to 31 with an error.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string can be set, compared or searched for as a tag in this stub, with no check,
        /// unlike Unity, which rejects a tag that is not defined in the project's tag list when it
        /// is set, compared or searched for with FindGameObjectWithTag.
        /// </summary>
        public string tag { get => m_Tag; set => m_Tag = value; }
        public bool CompareTag(string tag) => m_Tag == tag;

        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (m_IsAsset || m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_IsAsset) return false;
                return true;
            }
        }
        [Obsolete] public bool active { get => activeInHierarchy; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            EngineLoop.ActivationChanged(this, was);
        }
        // ---- components ----
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType) => EngineLoop.AddComponent(this, componentType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        /// <summary>
        /// A destroyed object still returns what its list holds in this stub and only skips the
        /// placeholder add, unlike Unity, which throws MissingReferenceException when a destroyed
        /// GameObject is asked for a component.
        /// </summary>
        public Component GetComponent(Type type)
        {
            Component found = GetComponentNoAdd(type);
            if (found == null && m_IsPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !m_Destroyed
                && !Placeholders.Says(m_Transform.m_Parent, name, "no", type.Name))
            {
                found = AddComponent(type);
                if (found is Behaviour behaviour && Placeholders.Says(m_Transform.m_Parent, name, "disabled", type.Name))
                    behaviour.enabled = false;
                if (found is MonoBehaviour mb && !activeInHierarchy && WokeWithInstance()) EngineLoop.Wake(mb);
            }
            return found;
        }
        // A component the prefab held on an active object woke when its instance was last active (a hidden view still
        // holds it): the nearest inactive object above has woken behaviours.
        bool WokeWithInstance()
        {
            Transform t = m_ActiveSelf ? m_Transform.m_Parent : null;
            while (t != null && t.m_GameObject.m_ActiveSelf) t = t.m_Parent;
            return t != null && t.m_GameObject.m_Components.Exists(c => c is MonoBehaviour mb && mb.m_Awoken);
        }
        internal Component GetComponentNoAdd(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component)
        {
            component = default;
            foreach (Component c in m_Components)
                if (c is T t) { component = t; return true; }
            return false;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in m_Components)
                if (c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T found = FindInChildren<T>();
            if (found == null && m_IsPlaceholder && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract && !m_Destroyed
                && !Placeholders.Says(m_Transform.m_Parent, name, "no", typeof(T).Name))
                return (T)(object)AddComponent(typeof(T));
            return found;
        }
        T FindInChildren<T>()
        {
            if (!m_ActiveSelf) return default;
            foreach (Component c in m_Components)
                if (c is T t) return t;
            foreach (Transform child in m_Transform.m_Children)
            {
                T t = child.m_GameObject.FindInChildren<T>();
                if (t != null) return t;
            }
            return default;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            CollectInChildren(includeInactive, list, true);
            return list.ToArray();
        }
        void CollectInChildren<T>(bool includeInactive, List<T> results, bool top)
        {
            if (!includeInactive && !(top ? activeInHierarchy : m_ActiveSelf)) return;
            foreach (Component c in m_Components)
                if (c is T t) results.Add(t);
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.CollectInChildren(includeInactive, results, false);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                foreach (Component c in t.m_GameObject.m_Components)
                    if (c is T x) return x;
            }
            return default;
        }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!EngineLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent) any |= EngineLoop.Send(t.m_GameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        bool Broadcast(string methodName, object parameter)
        {
            bool any = EngineLoop.Send(this, methodName, parameter);
            foreach (Transform child in m_Transform.m_Children.ToArray()) any |= child.m_GameObject.Broadcast(methodName, parameter);
            return any;
        }

        // ---- finding ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name[0] == '/';
            string path = rooted ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in EngineLoop.AllObjects())
            {
                if (go.name != first || !go.activeInHierarchy) continue;
                if (rooted && go.m_Transform.m_Parent != null) continue;
                if (slash < 0) return go;
                Transform t = go.m_Transform.FindExisting(path.Substring(slash + 1));
                if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.AllObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
