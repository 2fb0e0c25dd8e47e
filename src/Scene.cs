/*
 * Owns the asset bundles a battle needs and the background music helper for the current scene.
 * loadAbd reloads the shared battle bundles, adds the ones for the current battle type, then fills
 * heroEffectAdbs per hero id and loads the Spine assets of players, bosses, monsters and pets. The
 * getters read assets from these bundles by name. updateMusic must run after a scene loads so that
 * initMusic and resetMusic have a MusicManager to forward to, and unloadBattleAbd releases the
 * shared bundles.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景上所有资源，吧场景简单化，看成UI的预制体
/// </summary>
public class Scene : MonoBehaviour
{
    public LoadedAssetBundle bulletAbd;//子弹
    public LoadedAssetBundle judianAbd;//据点图集
    public LoadedAssetBundle battleEffectAbd;//战斗解释特效及其它
    public LoadedAssetBundle paiweiAbd;//排位赛资源
    public LoadedAssetBundle ziyuanAbd;//资源赛资源
    public LoadedAssetBundle baozhaAbd;//爆炸
    public LoadedAssetBundle husongAbd;//护送资源

    /// <summary>
    /// An entry is added before its bundle loads, so the ContainsKey checks in loadAbd skip ids
    /// that are already present, including ids from an earlier loadAbd call, because nothing here
    /// removes entries.
    /// </summary>
    public Dictionary<int, LoadedAssetBundle> heroEffectAdbs;//英雄武器特效图集-字典，因为和英雄编号对照了，所以从字典中读取和加载卸载

    private MusicManager musicManager;
    private void Start()
    {
        // The dictionary exists only after Start, so loadAbd and getHeroEffectAsset depend on
        // Start having run.
        heroEffectAdbs = new Dictionary<int, LoadedAssetBundle>();

    }

    public void updateMusic()
    {
        // Searches whatever scene is loaded now. If no object named foreGround exists,
        // musicManager keeps its previous value; otherwise a MusicManager is added when missing,
        // so initMusic has a target.
        GameObject forGround = GameObject.Find("foreGround");
        if (forGround != null)
        {
            musicManager = forGround.GetComponent<MusicManager>();
            if (musicManager == null)
            {
                musicManager = forGround.AddComponent<MusicManager>();
            }
        }
    }
    /// <summary>
    /// 播放背景音乐
    /// </summary>
    public void initMusic(string strAudio)
    {
        // Both music methods do nothing until updateMusic has found or added a MusicManager.
        if (musicManager != null)
        {
            musicManager.initMusic(strAudio);
        }
    }

    /// <summary>
    /// 根据数据重置背景音乐
    /// </summary>
    public void resetMusic()
    {
        if (musicManager != null)
        {
            musicManager.resetMusic();
        }
    }

    /// <summary>
    /// 加载场景abd
    /// </summary>
    public IEnumerator loadAbd()
    {
        // Each shared bundle is unloaded with false before a fresh LoadedAssetBundle replaces it,
        // and every load here is registered under SCENE_CHANGE_UNLOAD.
        if (bulletAbd != null)
        {
            bulletAbd.unload(false);
        }
        bulletAbd = new LoadedAssetBundle();
        yield return AssetBundleManager.loadAbd("bullet.abd", bulletAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
       
        if (baozhaAbd != null)
        {
            baozhaAbd.unload(false);
        }
        baozhaAbd = new LoadedAssetBundle();
        yield return AssetBundleManager.loadAbd("baozha.abd", baozhaAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

        if (battleEffectAbd != null)
        {
            battleEffectAbd.unload(false);
        }
        battleEffectAbd = new LoadedAssetBundle();
        yield return AssetBundleManager.loadAbd("battleeffect.abd", battleEffectAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

        //排位赛资源
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
        {
            // A battle-type bundle is loaded only for its own battle type. In other battles the
            // field keeps its earlier value, or null, so the matching getter must not be used
            // there.
            if (paiweiAbd != null)
            {
                paiweiAbd.unload(false);
            }
            paiweiAbd = new LoadedAssetBundle();
            yield return AssetBundleManager.loadAbd("paiweires.abd", paiweiAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
        }

        //军旗对战资源
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.STRONG_HOLD)//战斗类型为斗据
        {
            if (judianAbd != null)
            {
                judianAbd.unload(false);
            }
            judianAbd = new LoadedAssetBundle();
            yield return AssetBundleManager.loadAbd("judianres.abd", judianAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
        }

        //资源赛,由于矿车资源较大，所以单独加载
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
        {
            if (ziyuanAbd != null)
            {
                ziyuanAbd.unload(false);
            }
            ziyuanAbd = new LoadedAssetBundle();
            yield return AssetBundleManager.loadAbd("ziyuanres.abd", ziyuanAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

            for (int i = 0; i < HeroConfig.oreSkeleton.Count; i++)
            {
                yield return View.ui.loadSpine(HeroConfig.oreSkeleton[i], true);
            }
            // The husong bundle is loaded only for an ORE_CAR battle on the map named battle16, so
            // getHusongAsset and getHusongSprite need that map.
            if (Model.battleVo.battleMap == "battle16")
            {
                if (husongAbd != null)
                {
                    husongAbd.unload(false);
                }
                husongAbd = new LoadedAssetBundle();
                yield return AssetBundleManager.loadAbd("husongres.abd", husongAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
            }
        }
        
        
        //活动boss
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            // Each special resource id first downloads its hero_effect file, then loads
            // effect/hero_effect_{id}.abd into the entry just made for it; for id 7 that is
            // hero_effect_7.abd followed by effect/hero_effect_7.abd.
            for (int i = 0; i < HeroConfig.specialRes.Count; i++)
            {
                if (!heroEffectAdbs.ContainsKey(HeroConfig.specialRes[i]))//已有的ADB不需要再加载
                {
                    heroEffectAdbs.Add(HeroConfig.specialRes[i], new LoadedAssetBundle());
                    yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("hero_effect_" + HeroConfig.specialRes[i] + ".abd");
                    yield return AssetBundleManager.loadAbd(string.Format("effect/hero_effect_{0}.abd", HeroConfig.specialRes[i]), heroEffectAdbs[HeroConfig.specialRes[i]], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);//英雄武器图集
                }
            }

            // The base skin of every special id is loaded, even when its effect bundle was already
            // present.
            for (int i = 0; i < HeroConfig.specialRes.Count; i++)
            {
                int bSkin = Model.userVo.getBaseSkinId(HeroConfig.specialRes[i]);
                yield return View.ui.loadSpine(bSkin, true);
            }
        }

        //夺宝boss
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER)
        {
            for (int i = 0; i < HeroConfig.bossRes.Count; i++)
            {
                if (!heroEffectAdbs.ContainsKey(HeroConfig.bossRes[i]))//已有的ADB不需要再加载
                {
                    heroEffectAdbs.Add(HeroConfig.bossRes[i], new LoadedAssetBundle());
                    yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("hero_effect_" + HeroConfig.bossRes[i] + ".abd");
                    yield return AssetBundleManager.loadAbd(string.Format("effect/hero_effect_{0}.abd", HeroConfig.bossRes[i]), heroEffectAdbs[HeroConfig.bossRes[i]], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);//英雄武器图集
                }
            }
            // Id 3001 is added the same way after the boss list, and is skipped if it is already
            // present.
            if (!heroEffectAdbs.ContainsKey(3001))//雷克萨专用
            {
                heroEffectAdbs.Add(3001, new LoadedAssetBundle());
                yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("hero_effect_" + 3001 + ".abd");
                yield return AssetBundleManager.loadAbd(string.Format("effect/hero_effect_{0}.abd", 3001), heroEffectAdbs[3001], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);//英雄武器图集
            }
            for (int i = 0; i < HeroConfig.plunderRes.Count; i++)
            {
               yield return View.ui.loadSpine(HeroConfig.plunderRes[i], true);   
                
            }
        }

        //加载玩家英雄动效
        foreach (BattleUserVo info in Model.battleVo.uid2BattleUserVo.Values)
        {
            // Players with tId 3 or hero id 16 get no effect bundle; the others load it once per
            // hero id, so two players on the same hero share one entry.
            if (info.tId != 3 && info.battleData.heroId != 16 && !heroEffectAdbs.ContainsKey(info.battleData.heroId))//机器人不加载
            {
                heroEffectAdbs.Add(info.battleData.heroId, new LoadedAssetBundle());

                Debug.Log(info.battleData.heroId + "   info.battleData.heroId");

                yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("hero_effect_" + info.battleData.heroId + ".abd");

                yield return AssetBundleManager.loadAbd(string.Format("effect/hero_effect_{0}.abd", info.battleData.heroId), heroEffectAdbs[info.battleData.heroId], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);//英雄武器图集
            }
            if (info.tId != 3)
            {
                // A defeat effect id of 100 loads nothing.
                int defeatEffectId = info.getBattleBubbleId(2);
                if (defeatEffectId != 100)
                {
                    yield return View.ui.loadDefeatEffectAbd(defeatEffectId);
                }
                int heroPetId = Utils.getHeroPetId(info.battleData.skinId);
                // Pet ids are appended to the static HeroConfig.specialSkeleton without
                // duplicates. This loop must come before the specialSkeleton loop near the end,
                // which loads them, and the list keeps these additions for later calls.
                if (heroPetId != 0 && !HeroConfig.specialSkeleton.Contains(heroPetId))
                {
                    HeroConfig.specialSkeleton.Add(heroPetId);
                }
            }

        }

        //活动boss和夺宝boss加载怪物资源
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER)
        {

            // Id 2004 and the monster skeleton list are loaded for both boss types; PROTECT
            // battles load only the skeleton list.
            if (!heroEffectAdbs.ContainsKey(2004))
            {
                heroEffectAdbs.Add(2004, new LoadedAssetBundle());
                yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("hero_effect_" + 2004 + ".abd");
                yield return AssetBundleManager.loadAbd(string.Format("effect/hero_effect_{0}.abd", 2004), heroEffectAdbs[2004], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
            }

            for (int i = 0; i < HeroConfig.monsterSkeleton.Count; i++)
            {
                yield return View.ui.loadSpine(HeroConfig.monsterSkeleton[i], true);
            }
        }

        //加载保护怪物特殊情况
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PROTECT)
        {
            for (int i = 0; i < HeroConfig.monsterSkeleton.Count; i++)
            {
                yield return View.ui.loadSpine(HeroConfig.monsterSkeleton[i], true);
            }
        }

        //加载克隆的spine特殊情况
        if(Model.battleVo.battleType == BATTLE_TYPE.CLONE)
        {
            // This check reads Model.battleVo.battleType rather than the game manager's
            // BattleType, and it loads each player's base skin on top of the own skin loaded
            // below.
            foreach (BattleUserVo info in Model.battleVo.uid2BattleUserVo.Values)
            {
                int bSkin = Model.userVo.getBaseSkinId(info.battleData.heroId);
                yield return View.ui.loadSpine(bSkin, true);
            }
        }

        //加载英雄spine
        foreach (BattleUserVo info in Model.battleVo.uid2BattleUserVo.Values)
        {
            // Every player's own skin is loaded, including players that were skipped for effect
            // bundles above.
            yield return View.ui.loadSpine(info.battleData.skinId, true);
        }



        for (int i = 0; i < HeroConfig.specialSkeleton.Count; i++)
        {
            yield return View.ui.loadSpine(HeroConfig.specialSkeleton[i], true);
        }



        yield return null;
    }

    /// <summary>
    /// 获取子弹资源
    /// </summary>
    public GameObject getBulletAsset(string name)
    {
        GameObject go = null;
        // Reads from bulletAbd directly, so it throws NullReferenceException if the field is null,
        // either before loadAbd or after unloadBattleAbd; the other bundle getters below behave
        // the same way.
        go = bulletAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }


     public GameObject getBaozhaAsset(string name)
     {
        GameObject go = null;
        go = baozhaAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }


    /// <summary>
    /// 获取据点对象
    /// </summary>
    public Sprite getJudianAsset(string name)
    {
        Sprite go = null;
        go = judianAbd.ab.LoadAsset<Sprite>(name);
        return go;
    }

    public Sprite getBattleSpriteAsset(string name)
    {
        Sprite go = null;
        go = battleEffectAbd.ab.LoadAsset<Sprite>(name);
        return go;
    }

    public GameObject getBattleEffectAsset(string name)
    {
        GameObject go = null;
        go = battleEffectAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }

    public GameObject getHusongAsset(string name)
    {
        GameObject go = null;
        go = husongAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }

    public Sprite getHusongSprite(string name)
    {
        Sprite go = null;
        go = husongAbd.ab.LoadAsset<Sprite>(name);
        return go;
    }



    /// <summary>
    /// 获取排位资源
    /// </summary>
    public Sprite getPaiweiAsset(string name)
    {
        Sprite go = null;
        go = paiweiAbd.ab.LoadAsset<Sprite>(name);
        return go;
    }


    /// <summary>
    /// 获取排位资源动效
    /// </summary>
    public GameObject getPaiweiEffectAsset(string name)
    {
        GameObject go = paiweiAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }

    /// <summary>
    /// 获取资源赛的动效
    /// </summary>
    public GameObject getZiyuanEffectAsset(string name)
    {
        GameObject go = ziyuanAbd.ab.LoadAsset<GameObject>(name);
        return go;
    }




    /// <summary>
    /// 获取子弹动效资源
    /// </summary>
    public GameObject getHeroEffectAsset(string name, int hid)
    {
        // Unlike the other getters, a missing hero id logs an error and returns null instead of
        // throwing.
        if (heroEffectAdbs.ContainsKey(hid))
        {
            return heroEffectAdbs[hid].ab.LoadAsset<GameObject>(name);
        }
        Debug.LogError(name + " prefab no found");
        return null;
    }

    /// <summary>
    /// 卸载战斗abd
    /// </summary>
    public void unloadBattleAbd()
    {
        // Unloads five shared bundles with true, unlike the false used when reloading, and nulls
        // each field. ziyuanAbd, husongAbd and heroEffectAdbs are left as they are.
        if (judianAbd != null)
        {
            judianAbd.unload(true);
            judianAbd = null;
        }
        if (battleEffectAbd != null)
        {
            battleEffectAbd.unload(true);
            battleEffectAbd = null;
        }
        if (paiweiAbd != null)
        {
            paiweiAbd.unload(true);
            paiweiAbd = null;
        }
        if (bulletAbd != null)
        {
            bulletAbd.unload(true);
            bulletAbd = null;
        }
        if (baozhaAbd != null)
        {
            baozhaAbd.unload(true);
            baozhaAbd = null;
        }

        // Once the fields are cleared, unused assets are freed and a garbage collection is forced.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
