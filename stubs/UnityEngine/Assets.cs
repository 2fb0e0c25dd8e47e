// Stands in for the Unity engine: assets as blank placeholders. Resources.Load and AssetBundle loads give a placeholder
// named after the asset (a GameObject, or a blank Sprite/Texture/AudioClip/... of the type asked for); inside a
// placeholder GameObject, AddComponent fills the new component's null public GameObject/Component fields with blank
// children named after the field (what the prefab's references held), before its Awake. Prefabs.txt lists what the
// prefabs lack or hold inactive where the code probes for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        // the asset named after the last part of a path, of the type asked for
        internal static Object MakeAsset(string path, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(path ?? "");
            if (type == null || type == typeof(Object) || type == typeof(GameObject))
                return GameObject.MakePlaceholder(name, true);
            if (typeof(Component).IsAssignableFrom(type))
                return GameObject.MakePlaceholder(name, true).GetComponent(type);
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        // Prefabs.txt: what the blank prefabs lack or hold inactive, as (path, what, argument)
        static readonly List<(string[] path, string what, string arg)> s_Prefabs = ReadPrefabs();

        static List<(string[], string, string)> ReadPrefabs()
        {
            var list = new List<(string[], string, string)>();
            using var reader = new StreamReader(typeof(Placeholders).Assembly.GetManifestResourceStream("Prefabs.txt"));
            for (string line; (line = reader.ReadLine()) != null;)
            {
                string[] parts = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2) list.Add((parts[0].Split('/'), parts[1], parts.Length > 2 ? parts[2] : ""));
            }
            return list;
        }

        // Prefabs.txt says `what` (of `arg`, when given) of the object `name` under `parent`: the entry's argument ("" for
        // none), or null where it says nothing
        internal static string Said(Transform parent, string name, string what, string arg = null)
        {
            List<string> names = Names(parent, name);
            foreach (var (path, w, a) in s_Prefabs)
                if (w == what && (arg == null || a == arg) && Ends(path, path.Length - 1, names, 0)) return a;
            return null;
        }
        internal static bool Says(Transform parent, string name, string what, string arg = null) => Said(parent, name, what, arg) != null;
        // the names from the object up to its root, without "(Clone)"
        static List<string> Names(Transform parent, string name)
        {
            var names = new List<string> { name };
            for (Transform t = parent; t != null; t = t.m_Parent) names.Add(t.m_GameObject.name);
            for (int i = 0; i < names.Count; i++)
                if (names[i].EndsWith("(Clone)")) names[i] = names[i].Substring(0, names[i].Length - 7);
            return names;
        }
        // path[..i] ends at names[j] (names run from the object up to its root)
        static bool Ends(string[] path, int i, List<string> names, int j)
        {
            if (i < 0) return true;
            if (path[i] == "**") return Ends(path, i - 1, names, j) || (j < names.Count && Ends(path, i, names, j + 1));
            return j < names.Count && (path[i] == "*" || path[i] == names[j]) && Ends(path, i - 1, names, j + 1);
        }

        [ThreadStatic] static List<Type> t_Filling;

        // a component added inside a placeholder: its null public references get blank children named after the field
        // (none where Prefabs.txt says the prefab has no such child);
        // null public strings, arrays, lists and [Serializable] objects become empty ones, as a prefab holds them;
        // a blank Animator gets a controller with one blank clip, a blank SpriteRenderer a blank sprite, a panel the clip
        // region Prefabs.txt gives it, and the bool fields it says are true set true
        internal static void Fill(Component c)
        {
            Type type = c.GetType();
            if (c is Animator animator)
                animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = c.name } } };
            if (c is SpriteRenderer spriteRenderer)
                spriteRenderer.sprite = new Sprite { name = c.name };
            float[] clip = Said(c.transform.parent, c.name, "clip")?.Split(',').Select(float.Parse).ToArray();
            if (clip != null && type.GetProperty("baseClipRegion") is PropertyInfo region)
                region.SetValue(c, new Vector4(clip[0], clip[1], clip[2], clip[3]));
            if (Object.IsStubType(type)) return;
            foreach (FieldInfo f in Object.InstanceFields(type))
                if (f.FieldType == typeof(bool) && Says(c.transform.parent, c.name, "true", type.Name + "." + f.Name)) f.SetValue(c, true);
            bool links = true;
            for (Type t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                links &= !Says(c.transform.parent, c.name, "unlinked", t.Name);
            t_Filling ??= new List<Type>();
            if (t_Filling.Contains(type) || t_Filling.Count > 4) return;
            t_Filling.Add(type);
            try
            {
                foreach (FieldInfo f in Object.InstanceFields(type))
                {
                    if (!f.IsPublic || f.IsInitOnly || f.IsNotSerialized || f.IsDefined(typeof(HideInInspector), true) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft == typeof(AnimationCurve)) f.SetValue(c, new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1))); // a curve the prefab set runs 0 to 1
                    else if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (!typeof(Object).IsAssignableFrom(ft) && ft.IsClass && ft.IsSerializable && ft.GetConstructor(Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(ft))
                        f.SetValue(c, Activator.CreateInstance(ft));
                    else if (!links) continue;
                    else if (ft == typeof(GameObject)) f.SetValue(c, c.transform.Find(f.Name)?.gameObject);
                    else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && !t_Filling.Contains(ft))
                        f.SetValue(c, c.transform.Find(f.Name)?.gameObject.GetComponent(ft));
                }
            }
            finally { t_Filling.Remove(type); }
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_Loaded = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        static Object Load(string path, Type type)
        {
            if (!s_Loaded.TryGetValue((path, type), out Object o) || o == null)
                s_Loaded[(path, type)] = o = Placeholders.MakeAsset(path, type);
            return o;
        }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset => m_Asset;
    }

    public class AssetBundle : Object
    {
        readonly Dictionary<(string, Type), Object> m_Assets = new Dictionary<(string, Type), Object>();

        internal AssetBundle() { }
        internal static AssetBundle Named(string name) => new AssetBundle { name = name };

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        Object LoadAsset(string name, Type type)
        {
            if (!m_Assets.TryGetValue((name, type), out Object o) || o == null)
                m_Assets[(name, type)] = o = Placeholders.MakeAsset(name, type);
            return o;
        }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            var r = new AssetBundleRequest { m_Asset = LoadAsset(name, typeof(T)) };
            r.Complete();
            return r;
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Assets.Values) if (o) EngineLoop.DestroyNow(o);
            m_Assets.Clear();
            m_Destroyed = true;
        }
    }
}
