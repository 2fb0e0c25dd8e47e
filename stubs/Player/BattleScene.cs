// Stand-in for Unity's player loading a battle scene (battle..battle16): the scenes are engine art and load as a
// blank placeholder root, so this builds, under that root, the objects the battle code finds in them, with the
// fewest objects: "foreGround" (Map, with one floor, revive points and the "bg" bounds), "mzj" (MzjController),
// the camera tagged MainCamera (Camera, CamareController) and the object driving the battle (AppDelegate, HeroManger);
// and, of the battle-effect prefabs, the two box colliders the hero prefab held and each hero's bullet controller.
using System;
using System.Collections.Generic;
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
        // Plain objects (not placeholders): a scene holds only what it holds (markers it lacks are not found), and
        // the hero references are set at run time. The map: a 40 x 20 background, one floor 40 wide at y = -5,
        // revive points above it (a hero, 2 high, stands on it from y = -3.5).
        GameObject ground = child(root.gameObject, "foreGround").gameObject;
        ground.AddComponent<AudioSource>();
        child(ground, "bg").gameObject.AddComponent<BoxCollider2D>().size = new Vector2(40, 20);
        Transform floor = child(child(ground, "floor").gameObject, "1");
        floor.position = new Vector3(0, -5, 0);
        floor.gameObject.AddComponent<MapInfo>().id = 1;
        floor.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
        GameObject revive = child(ground, "revive").gameObject;
        for (int i = 0; i < 10; i++) revive.AddComponent<CircleCollider2D>().offset = new Vector2(i % 2 == 0 ? -4 - i : 4 + i, -3);
        ground.AddComponent<Map>();

        GameObject mzj = child(root.gameObject, "mzj").gameObject;
        mzj.AddComponent<Animator>();
        child(mzj, "mzj_lack_panel").gameObject.AddComponent<SpriteRenderer>();
        mzj.AddComponent<MzjController>();

        GameObject camera = child(root.gameObject, "Main Camera").gameObject;
        camera.tag = "MainCamera";
        new GameObject("bg").transform.SetParent(child(camera, "bgGround"));
        child(camera, "canxue");
        camera.AddComponent<Camera>().orthographic = true; // a 2D battle: CamareController zooms by orthographicSize
        camera.AddComponent<CamareController>();

        // The hero prefab (the battle-effect bundle's "heroObj", loaded before the scene) held two box colliders; the
        // second is the hero's body (HeroController.Awake), 1 x 2, and the tag "Hero"; the monster and boss prefabs, heroes too, held the same.
        foreach (string name in new[] { "heroObj", "monsterObj", "bossObj" })
        {
            GameObject heroObj = View.scene.getBattleEffectAsset(name);
            if (heroObj.GetComponents<BoxCollider2D>().Length < 2)
            {
                heroObj.AddComponent<BoxCollider2D>();
                heroObj.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
            }
            heroObj.tag = "Hero"; // what a blast's contact asks of a hero (HeroController.LockAndContact.cs)
        }

        // Each hero's bullet prefab (HeroConfig.BulletResDic by skin, else GunController's "bullet_zdbq") held the
        // controller GunController.fire casts the bullet's AttackController to, by hero, a round trigger and the tag "Bullet".
        foreach (BattleUserVo user in Model.battleVo.uid2BattleUserVo.Values)
        {
            string name;
            if (!HeroConfig.BulletResDic.TryGetValue(user.battleData.skinId, out name)) name = "bullet_zdbq";
            GameObject bullet = PrefabManager.Instance.getPrefabObj(name);
            if (bullet == null || bullet.GetComponents<AttackController>().Length > 0) continue;
            Type controller;
            if (!BulletControllers.TryGetValue(user.battleData.heroId, out controller)) controller = typeof(BulletController);
            bullet.AddComponent(controller);
            bullet.AddComponent<CircleCollider2D>().radius = 0.2f;
            bullet.tag = "Bullet"; // a hero's contact is hurt by a body tagged so (HeroController.LockAndContact.cs)
        }

        GameObject battle = child(root.gameObject, "AppDelegate").gameObject;
        battle.AddComponent<HeroManger>();
        battle.AddComponent<AppDelegate>();
    }

    // GunController.fire's casts by hero id; other heroes' bullets are BulletControllers
    static readonly Dictionary<int, Type> BulletControllers = new Dictionary<int, Type>
    {
        { 4, typeof(RocketController) }, { 5, typeof(FireController) }, { 13, typeof(HlbController) },
        { 19, typeof(FireController) }, { 37, typeof(DLController) }, { 40, typeof(DCZJController) },
        { 42, typeof(TJController) }, { 44, typeof(LxbBulletController) }, { 70, typeof(SeaSoilderBulletController) },
        { 79, typeof(ThirdDragonPrinceBulletController) },
    };

    static Transform child(GameObject parent, string name)
    {
        Transform t = new GameObject(name).transform;
        t.SetParent(parent.transform);
        return t;
    }
}
