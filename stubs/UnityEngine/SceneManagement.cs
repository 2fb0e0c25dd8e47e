// Stands in for the Unity engine: UnityEngine.SceneManagement. A scene load gives a placeholder root GameObject named after
// the scene; it first destroys every root object not kept by DontDestroyOnLoad, as Unity's non-additive load does.
// LoadSceneAsync completes at the start of the next frame (held while allowSceneActivation is false).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string m_Name;
        public string name => m_Name ?? "";
        public GameObject[] GetRootGameObjects()
        {
            var roots = new System.Collections.Generic.List<GameObject>();
            foreach (GameObject go in EngineLoop.AllObjects())
                if (go.transform.parent == null) roots.Add(go);
            return roots.ToArray();
        }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>Raised once a scene has loaded, as Unity does (the Player builds the scene's objects here).</summary>
        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

        const string StartScene = "Main";
        static Scene s_Active = new Scene { m_Name = StartScene };

        public static Scene GetActiveScene() => s_Active;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { m_Progress = 0.9f };
            EngineLoop.Poll(() => op.allowSceneActivation, () => { Load(sceneName); op.Complete(); });
            return op;
        }

        static void Load(string sceneName)
        {
            EngineLoop.DestroySceneObjects();
            s_Active = new Scene { m_Name = sceneName };
            EngineLoop.ActivateTree(GameObject.MakePlaceholder(sceneName, false));
            sceneLoaded?.Invoke(s_Active, LoadSceneMode.Single);
        }

        internal static void Reset() { s_Active = new Scene { m_Name = StartScene }; }
    }
}
