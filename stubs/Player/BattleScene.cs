// Stand-in for Unity's player loading a battle scene (battle..battle16): the scenes are engine art and load as a
// blank placeholder root, so this builds, under that root, the objects the battle code finds in them, with the
// fewest objects: "foreGround" (Map, with one floor, revive points and the "bg" bounds), "mzj" (MzjController),
// the camera tagged MainCamera (Camera, CamareController) and the object driving the battle (AppDelegate, HeroManger).
using UnityEngine;
using UnityEngine.SceneManagement;

public static class BattleScene
{
    /// <summary>Subscribes once to the engine's scene loads (called by the Player at start; tests may call it too).</summary>
    public static void Hook()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    static void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, LoadSceneMode mode)
    {
        if (scene.name.StartsWith("battle")) Build(GameObject.Find(scene.name).transform);
    }

    /// <summary>Builds the battle scene's objects under its (placeholder) root.</summary>
    public static void Build(Transform root)
    {
        // The map: a 40 x 20 background, one floor 40 wide at y = -5, revive points above it.
        Transform ground = root.Find("foreGround");
        BoxCollider2D bounds = ground.Find("bg").GetComponent<BoxCollider2D>();
        bounds.size = new Vector2(40, 20);
        Transform floor = ground.Find("floor/1");
        floor.position = new Vector3(0, -5, 0);
        floor.GetComponent<MapInfo>().id = 1;
        floor.GetComponent<BoxCollider2D>().size = new Vector2(40, 1);
        GameObject revive = ground.Find("revive").gameObject;
        for (int i = 0; i < 10; i++) revive.AddComponent<CircleCollider2D>().offset = new Vector2(i % 2 == 0 ? -4 - i : 4 + i, -4);
        ground.gameObject.AddComponent<Map>();

        // Plain objects (not placeholders): their hero references are set at run time, not held by the scene.
        GameObject mzj = child(root.gameObject, "mzj").gameObject;
        mzj.AddComponent<Animator>();
        child(mzj, "mzj_lack_panel").gameObject.AddComponent<SpriteRenderer>();
        mzj.AddComponent<MzjController>();

        GameObject camera = child(root.gameObject, "Main Camera").gameObject;
        camera.tag = "MainCamera";
        new GameObject("bg").transform.SetParent(child(camera, "bgGround"));
        child(camera, "canxue");
        camera.AddComponent<Camera>();
        camera.AddComponent<CamareController>();

        GameObject battle = root.Find("AppDelegate").gameObject;
        battle.AddComponent<HeroManger>();
        battle.AddComponent<AppDelegate>();
    }

    static Transform child(GameObject parent, string name)
    {
        Transform t = new GameObject(name).transform;
        t.SetParent(parent.transform);
        return t;
    }
}
