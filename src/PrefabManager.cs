/*
 * Builds and keeps a name-to-prefab cache for one battle, so other code can fetch a loaded
 * GameObject by string through getPrefabObj. The first read of Instance creates the manager and
 * runs init. init loads a fixed set of battle-effect, getBaozhaAsset and bullet assets. It then
 * walks the battle's users, loading each distinct hero id's assets through loadHeroEffect and one
 * defeat effect per qualifying bubble id, and last adds sets chosen by the current battle type.
 * Every loader writes with Dictionary.Add, so registering a key twice throws rather than
 * overwriting, and clearAll drops the singleton so the next Instance read reloads everything.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// A plain class with no Unity base type, so the engine never calls into it on its own; all loading
/// happens when Instance or init is called, and the cached prefabs stay referenced for as long as
/// this object is reachable.
/// </summary>
public class PrefabManager
{
    /// <summary>
    /// Lookup table from the string callers pass to getPrefabObj to the loaded prefab asset. It is
    /// null until init runs, so every method that reads or writes it needs init first; Instance
    /// does that, a bare constructor call does not. Values can be null, because Add stores whatever
    /// an asset accessor returns without checking it.
    /// </summary>
    private Dictionary<string, GameObject> prefabDic;

    /// <summary>
    /// Does no loading and leaves prefabDic null; code that constructs an instance directly has to
    /// call init before any other method.
    /// </summary>
    public PrefabManager()
    {
    }

    /// <summary>
    /// The shared instance behind Instance; null before the first read and again after clearAll,
    /// and a non-null value here means init has at least started on it.
    /// </summary>
    private static PrefabManager _instance;

    /// <summary>
    /// Lazily builds the shared manager on first read, so the cost of the whole load in init falls
    /// on whichever caller touches Instance first, and the battle data and battle type that init
    /// reads are the ones current at that moment.
    /// </summary>
    public static PrefabManager Instance
    {
        get
        {
            // Only the first read, or the first read after clearAll has reset the field, takes
            // this branch; later reads return the cached object with no further loading.
            if (_instance == null)
            {
                _instance = new PrefabManager();
                // The field is assigned before init runs, so if init throws partway, for example
                // on a duplicate key, the partly filled manager stays as the singleton and later
                // reads do not call init again.
                _instance.init();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Loads everything the battle needs: first 100 fixed entries, then, in one pass over the
    /// battle users, the assets for each distinct hero id and a defeat effect per distinct bubble
    /// id, and last the extra sets picked by BattleType. It reads Model.battleVo and
    /// SingtonMgr.gameManager, so both must already describe the coming battle. Calling it again on
    /// the same object replaces the dictionary and reloads from scratch; the old entries are
    /// dropped, not unloaded.
    /// </summary>
    public void init()
    {
        // A fresh dictionary on every call, so a repeated init starts empty instead of failing on
        // its first Add of a key that is already present.
        prefabDic = new Dictionary<string, GameObject>();
        // Each fixed entry is stored under the name it was loaded by; Dictionary.Add throws
        // ArgumentException if the key already exists, and an asset the accessor cannot find is
        // stored as a null value rather than skipped.
        prefabDic.Add("heroObj", View.scene.getBattleEffectAsset("heroObj"));
        prefabDic.Add("monsterObj", View.scene.getBattleEffectAsset("monsterObj"));
        prefabDic.Add("npcObj", View.scene.getBattleEffectAsset("npcObj"));
        prefabDic.Add("bossObj", View.scene.getBattleEffectAsset("bossObj"));
        prefabDic.Add("heroObj2", View.scene.getBattleEffectAsset("heroObj2"));
        // The one fixed entry whose key differs from its asset name: the asset is loaded as
        // "bloodParticle" but must be requested as "bloodParObj", which is the name
        // prepareProtectRes and prepareSpecialSpineRes pass to createEffect.
        prefabDic.Add("bloodParObj", View.scene.getBattleEffectAsset("bloodParticle"));
        prefabDic.Add("black", View.scene.getBattleEffectAsset("black"));

        // The getBattleEffectAsset entries that follow keep the same rule as those above: the key
        // equals the asset name, the load happens once in init, and the entry stays until clear or
        // clearAll removes it.
        prefabDic.Add("effect_dabaozha_bdzj", View.scene.getBattleEffectAsset("effect_dabaozha_bdzj"));
        prefabDic.Add("effect_flash", View.scene.getBattleEffectAsset("effect_flash"));
        prefabDic.Add("effect_revive", View.scene.getBattleEffectAsset("effect_revive"));
        prefabDic.Add("effect_jump", View.scene.getBattleEffectAsset("effect_jump"));
        prefabDic.Add("effect_down", View.scene.getBattleEffectAsset("effect_down"));
        prefabDic.Add("effect_dun", View.scene.getBattleEffectAsset("effect_dun"));
        prefabDic.Add("effect_dun_bz", View.scene.getBattleEffectAsset("effect_dun_bz"));
        prefabDic.Add("effect_dun_fuhuo", View.scene.getBattleEffectAsset("effect_dun_fuhuo"));
        prefabDic.Add("effect_medal", View.scene.getBattleEffectAsset("effect_medal"));
        // baozha
        prefabDic.Add("baozha_heroChip1", View.scene.getBattleEffectAsset("baozha_heroChip1"));
        prefabDic.Add("baozha_heroChip2", View.scene.getBattleEffectAsset("baozha_heroChip2"));
        prefabDic.Add("baozha_heroChip3", View.scene.getBattleEffectAsset("baozha_heroChip3"));
        prefabDic.Add("baozha_heroChip4", View.scene.getBattleEffectAsset("baozha_heroChip4"));
        prefabDic.Add("baozha_heroChip5", View.scene.getBattleEffectAsset("baozha_heroChip5"));

        // These names are plain keys; nothing in this class groups, prefixes or normalises them,
        // so getPrefabObj needs the exact string, including case.
        prefabDic.Add("effect_judian_baozha", View.scene.getBattleEffectAsset("effect_judian_baozha"));
        prefabDic.Add("effect_box_baozha", View.scene.getBattleEffectAsset("effect_box_baozha"));
        prefabDic.Add("effect_gcs1", View.scene.getBattleEffectAsset("effect_gcs1"));
        prefabDic.Add("effect_gcs2", View.scene.getBattleEffectAsset("effect_gcs2"));
        prefabDic.Add("effect_gcs3", View.scene.getBattleEffectAsset("effect_gcs3"));
        prefabDic.Add("effect_jiansu", View.scene.getBattleEffectAsset("effect_jiansu"));
        prefabDic.Add("effect_jtlcl2", View.scene.getBattleEffectAsset("effect_jtlcl2"));
        prefabDic.Add("effect_junbei_jiaxue", View.scene.getBattleEffectAsset("effect_junbei_jiaxue"));
        prefabDic.Add("effect_skqy", View.scene.getBattleEffectAsset("effect_skqy"));
        prefabDic.Add("effect_liuguan1", View.scene.getBattleEffectAsset("effect_liuguan1"));
        prefabDic.Add("effect_jinshen", View.scene.getBattleEffectAsset("effect_jinshen"));
        prefabDic.Add("junbei_ld", View.scene.getBattleEffectAsset("junbei_ld"));
        prefabDic.Add("effect_nzq_dun", View.scene.getBattleEffectAsset("effect_nzq_dun"));

        // Counting the groups above and below, this fixed section makes 50 getBattleEffectAsset
        // calls, the same in every battle type.
        prefabDic.Add("effect_suxing", View.scene.getBattleEffectAsset("effect_suxing"));
        prefabDic.Add("effect_addBlood", View.scene.getBattleEffectAsset("effect_addBlood"));
        prefabDic.Add("effect_xuanyun", View.scene.getBattleEffectAsset("effect_xuanyun")); 
        prefabDic.Add("effect_shackle1", View.scene.getBattleEffectAsset("effect_shackle1"));
        prefabDic.Add("effect_shackle2", View.scene.getBattleEffectAsset("effect_shackle2"));

        // The eight prop keys differ only in their trailing digit and are separate entries; a name
        // built from a number, such as "prop" plus 3, is preloaded only for prop1 to prop8, and
        // any other number goes to getPrefabObj's fallback.
        prefabDic.Add("prop1", View.scene.getBattleEffectAsset("prop1"));
        prefabDic.Add("prop2", View.scene.getBattleEffectAsset("prop2"));
        prefabDic.Add("prop3", View.scene.getBattleEffectAsset("prop3"));
        prefabDic.Add("prop4", View.scene.getBattleEffectAsset("prop4"));
        prefabDic.Add("prop5", View.scene.getBattleEffectAsset("prop5"));
        prefabDic.Add("prop6", View.scene.getBattleEffectAsset("prop6"));
        prefabDic.Add("prop7", View.scene.getBattleEffectAsset("prop7"));
        prefabDic.Add("prop8", View.scene.getBattleEffectAsset("prop8"));

        prefabDic.Add("effect_indoor", View.scene.getBattleEffectAsset("effect_indoor"));

        prefabDic.Add("dianneng_bar", View.scene.getBattleEffectAsset("dianneng_bar"));

        prefabDic.Add("effect_jingu", View.scene.getBattleEffectAsset("effect_jingu"));

        // baozha
        prefabDic.Add("baozha2", View.scene.getBaozhaAsset("baozha2"));
        // Together with the entry just above, this starts a group of seven loaded through
        // getBaozhaAsset instead of getBattleEffectAsset; only the accessor changes, and the key
        // is still the asset name.
        prefabDic.Add("baozha3", View.scene.getBaozhaAsset("baozha3"));
        prefabDic.Add("baozha4", View.scene.getBaozhaAsset("baozha4"));
        prefabDic.Add("baozha_sdq42", View.scene.getBaozhaAsset("baozha_sdq42"));
        prefabDic.Add("baozha_jxl", View.scene.getBaozhaAsset("baozha_jxl"));
        prefabDic.Add("baozha_ez", View.scene.getBaozhaAsset("baozha_ez"));
        prefabDic.Add("baozha_hlb", View.scene.getBaozhaAsset("baozha_hlb"));

        // bullet
        prefabDic.Add("bullet_jjq", View.scene.getBulletAsset("bullet_jjq"));
        // With the entry just above, this starts 43 getBulletAsset lookups that run to the end of
        // the fixed section. getPrefabObj falls back to this same accessor for unknown names, so a
        // bullet not listed here would instead be loaded on its first request, if getBulletAsset
        // finds it.
        prefabDic.Add("bullet_zdbq", View.scene.getBulletAsset("bullet_zdbq"));
        prefabDic.Add("bullet_hjt", View.scene.getBulletAsset("bullet_hjt"));
        prefabDic.Add("bullet_sq", View.scene.getBulletAsset("bullet_sq"));
        prefabDic.Add("bullet_jian", View.scene.getBulletAsset("bullet_jian"));
        prefabDic.Add("bullet_bdzj", View.scene.getBulletAsset("bullet_bdzj"));
        prefabDic.Add("bullet_bdzj199", View.scene.getBulletAsset("bullet_bdzj199"));
        // "sld" and "dilei" have no bullet_ prefix but are still fetched with getBulletAsset; the
        // accessor called, not the shape of the name, decides where the lookup goes.
        prefabDic.Add("sld", View.scene.getBulletAsset("sld"));
        prefabDic.Add("dilei", View.scene.getBulletAsset("dilei"));

        // A name with a numeric suffix is a separate key from its unsuffixed form: "bullet_jjq"
        // and "bullet_jjq_43" are two entries, each holding whatever asset its own name loads.
        prefabDic.Add("bullet_jjq_43", View.scene.getBulletAsset("bullet_jjq_43"));
        prefabDic.Add("bullet_sq_65", View.scene.getBulletAsset("bullet_sq_65"));
        prefabDic.Add("bullet_yuan_cc", View.scene.getBulletAsset("bullet_yuan_cc"));
        prefabDic.Add("bullet_li", View.scene.getBulletAsset("bullet_li"));
        prefabDic.Add("bullet_li_89", View.scene.getBulletAsset("bullet_li_89"));
        prefabDic.Add("bullet_skzs", View.scene.getBulletAsset("bullet_skzs"));
        prefabDic.Add("bullet_skzs_105", View.scene.getBulletAsset("bullet_skzs_105"));

        prefabDic.Add("bullet_bdzj_72", View.scene.getBulletAsset("bullet_bdzj_72"));
        prefabDic.Add("bullet_bdzj_skill_72", View.scene.getBulletAsset("bullet_bdzj_skill_72"));
        prefabDic.Add("bullet_bdzj_skill", View.scene.getBulletAsset("bullet_bdzj_skill"));
        
        prefabDic.Add("bullet_jxl", View.scene.getBulletAsset("bullet_jxl"));
        prefabDic.Add("bullet_jxl_s", View.scene.getBulletAsset("bullet_jxl_s"));
        prefabDic.Add("bullet_jxl_108", View.scene.getBulletAsset("bullet_jxl_108"));
        prefabDic.Add("bullet_jxl_s_108", View.scene.getBulletAsset("bullet_jxl_s_108"));

        prefabDic.Add("bullet_zn_skill", View.scene.getBulletAsset("bullet_zn_skill"));
        prefabDic.Add("bullet_zn_52", View.scene.getBulletAsset("bullet_zn_52"));
        prefabDic.Add("bullet_hs", View.scene.getBulletAsset("bullet_hs"));
        prefabDic.Add("bullet_hs_32", View.scene.getBulletAsset("bullet_hs_32"));
        prefabDic.Add("bullet_ez", View.scene.getBulletAsset("bullet_ez"));
        prefabDic.Add("bullet_ez_skill", View.scene.getBulletAsset("bullet_ez_skill"));
        prefabDic.Add("bullet_ez_30", View.scene.getBulletAsset("bullet_ez_30"));
        prefabDic.Add("bullet_ez_skill_30", View.scene.getBulletAsset("bullet_ez_skill_30"));

        prefabDic.Add("bullet_qjs", View.scene.getBulletAsset("bullet_qjs"));
        prefabDic.Add("bullet_qjs2", View.scene.getBulletAsset("bullet_qjs2"));
        prefabDic.Add("jmx_dun", View.scene.getBulletAsset("jmx_dun"));
        prefabDic.Add("jmx_dun2", View.scene.getBulletAsset("jmx_dun2"));

        prefabDic.Add("bullet_jdl", View.scene.getBulletAsset("bullet_jdl"));
        prefabDic.Add("bullet_jdl2", View.scene.getBulletAsset("bullet_jdl2"));
        prefabDic.Add("bullet_xm", View.scene.getBulletAsset("bullet_xm"));
        prefabDic.Add("bullet_xm2", View.scene.getBulletAsset("bullet_xm2"));
        prefabDic.Add("bullet_js_fb", View.scene.getBulletAsset("bullet_js_fb"));

        prefabDic.Add("bullet_tower", View.scene.getBulletAsset("bullet_tower"));
        prefabDic.Add("bullet_bdzj_tower", View.scene.getBulletAsset("bullet_bdzj_tower"));
        // Last fixed entry; everything after this point depends on which users are in the battle
        // and on BattleType.
        prefabDic.Add("bullet_zdbq_92", View.scene.getBulletAsset("bullet_zdbq_92"));

        // Used as a set of hero ids already handled in the user loop; key and value are the same
        // id, and only the ContainsKey result is ever read.
        Dictionary<int, int> loadedHeroIds = new Dictionary<int, int>();
        // Dictionary enumeration order is not defined, but it does not change the result: each
        // hero id and each bubble id ends up loaded once, whichever user is seen first.
        foreach (var item in Model.battleVo.uid2BattleUserVo)
        {
            BattleUserVo vo = item.Value;
            // Keeps a hero's loader from running twice. Example: two users both on heroId 5; the
            // first records 5 and calls prepareHeroEffect5, the second finds 5 and skips it.
            // Without the check the second call would throw on "bullet_fire", which is already
            // present.
            if (!loadedHeroIds.ContainsKey(vo.battleData.heroId))
            {
                loadedHeroIds.Add(vo.battleData.heroId, vo.battleData.heroId);
                loadHeroEffect(vo.battleData.heroId);
            }
            // Users whose tId is 3 still had their hero assets loaded above but get no defeat
            // effect; every other tId goes on to the bubble check.
            if (vo.tId != 3)
            {
                // The argument 2 is passed as given; the returned id selects the defeat effect,
                // and a result of 100 skips loading one for this user.
                int bubbleId = vo.getBattleBubbleId(2);
                if (bubbleId != 100)
                {
                    // Example: a bubbleId of 12 gives the key "DefeatEffect12", loaded with
                    // getDefeatEffectAsset(12) from View.ui rather than View.scene.
                    string prefabName = string.Format("DefeatEffect{0}", bubbleId);
                    // Several users can share a bubble id; this check loads it once, where a bare
                    // Add would throw for the second user.
                    if (!prefabDic.ContainsKey(prefabName))
                    {
                        prefabDic.Add(prefabName, View.ui.getDefeatEffectAsset(bubbleId));
                    }
                }
            }
        }

        // The config lists are checked against loadedHeroIds but never added to it, so the check
        // only skips ids already loaded for a battle user. Example: specialRes holding 5 and 9,
        // with one user on hero 5, runs only prepareHeroEffect9 here.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            for (int i = 0; i < HeroConfig.specialRes.Count; i++)
            {
                if (!loadedHeroIds.ContainsKey(HeroConfig.specialRes[i]))
                {
                    loadHeroEffect(HeroConfig.specialRes[i]);
                }
            }
        }
        // PLUNDER loads the bossRes hero ids the same way, then adds the two fixed-id sets below.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER)
        {
            for (int i = 0; i < HeroConfig.bossRes.Count; i++)
            {
                if (!loadedHeroIds.ContainsKey(HeroConfig.bossRes[i]))
                {
                    // As in the specialRes loop, ids loaded here are not recorded in
                    // loadedHeroIds.
                    loadHeroEffect(HeroConfig.bossRes[i]);
                }
            }

            // These two run after the bossRes hero loads; their keys are fixed strings that do not
            // depend on which bossRes ids were loaded.
            prepare3001Res();
            // prepareBossRes is also reached for SPECIAL_TASK through prepareSpecialTaskRes;
            // BattleType holds one value per init, so only one of the two paths runs.
            prepareBossRes();
        }
        // Each battle-type check is its own if, not part of an else-if chain, and BattleType is
        // read again each time; the compared values differ, so only one type's blocks run, and
        // SPECIAL_TASK is the one type with two separate blocks.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
        {
            preparePaiweinRes();
        }
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
        {
            prepareZiyuanRes();
            // Exact, case-sensitive string comparison; only a map named "battle16" gets the
            // prepareHusongRes entry on top of the ORE_CAR set.
            if (Model.battleVo.battleMap == "battle16")
            {
                prepareHusongRes();
            }
        }
        // The second SPECIAL_TASK block: by now the specialRes hero ids are loaded, and this adds
        // the progress prefabs and the prepareBossRes set.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            prepareSpecialTaskRes();
        }
        // ESCAPE adds its own copies of the two kuangProgress keys that prepareSpecialTaskRes also
        // adds; this works only because one init never takes both branches.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            prepareEscapRes();
        }
    }

    /// <summary>
    /// Maps a hero id to its loader. Ids with no case, namely 55, 57 to 61, 64 to 66, 68, 72 to 74,
    /// and anything below 1 or above 82, fall through the switch and load nothing, without error.
    /// Within this class their names can then only be loaded by getPrefabObj's fallback. Every
    /// loader uses Add, so calling this twice with the same id throws on the second call; init
    /// guards user ids with loadedHeroIds.
    /// </summary>
    public void loadHeroEffect(int id)
    {
        switch (id)
        {
            case 1:
                prepareHeroEffect1();
                break;
            case 2:
                prepareHeroEffect2();
                break;
            case 3:
                prepareHeroEffect3();
                break;
            case 4:
                prepareHeroEffect4();
                break;
            case 5:
                prepareHeroEffect5();
                break;
            case 6:
                prepareHeroEffect6();
                break;
            case 7:
                prepareHeroEffect7();
                break;
            case 8:
                prepareHeroEffect8();
                break;
            case 9:
                prepareHeroEffect9();
                break;
            case 10:
                prepareHeroEffect10();
                break;
            case 11:
                prepareHeroEffect11();
                break;
            case 12:
                prepareHeroEffect12();
                break;
            case 13:
                prepareHeroEffect13();
                break;
            case 14:
                prepareHeroEffect14();
                break;
            case 15:
                prepareHeroEffect15();
                break;
            // Case 16 exists, but its loader is empty, so id 16 is accepted and adds no keys.
            case 16:
                prepareHeroEffect16();
                break;
            case 17:
                prepareHeroEffect17();
                break;
            case 18:
                prepareHeroEffect18();
                break;
            case 19:
                prepareHeroEffect19();
                break;
            case 20:
                prepareHeroEffect20();
                break;
            case 21:
                prepareHeroEffect21();
                break;
            case 22:
                prepareHeroEffect22();
                break;
            case 23:
                prepareHeroEffect23();
                break;
            case 24:
                prepareHeroEffect24();
                break;
            case 25:
                prepareHeroEffect25();
                break;
            case 26:
                prepareHeroEffect26();
                break;
            case 27:
                prepareHeroEffect27();
                break;
            case 28:
                prepareHeroEffect28();
                break;
            case 29:
                prepareHeroEffect29();
                break;
            case 30:
                prepareHeroEffect30();
                break;
            case 31:
                prepareHeroEffect31();
                break;
            case 32:
                prepareHeroEffect32();
                break;
            case 33:
                prepareHeroEffect33();
                break;
            case 34:
                prepareHeroEffect34();
                break;
            case 35:
                prepareHeroEffect35();
                break;
            case 36:
                prepareHeroEffect36();
                break;
            case 37:
                prepareHeroEffect37();
                break;
            case 38:
                prepareHeroEffect38();
                break;
            case 39:
                prepareHeroEffect39();
                break;
            case 40:
                prepareHeroEffect40();
                break;
            case 41:
                prepareHeroEffect41();
                break;
            case 42:
                prepareHeroEffect42();
                break;
            case 43:
                prepareHeroEffect43();
                break;
            case 44:
                prepareHeroEffect44();
                break;
            case 45:
                prepareHeroEffect45();
                break;
            case 46:
                prepareHeroEffect46();
                break;
            case 47:
                prepareHeroEffect47();
                break;
            case 48:
                prepareHeroEffect48();
                break;
            case 49:
                prepareHeroEffect49();
                break;
            case 50:
                prepareHeroEffect50();
                break;
            case 51:
                prepareHeroEffect51();
                break;
            case 52:
                prepareHeroEffect52();
                break;
            case 53:
                prepareHeroEffect53();
                break;
            case 54:
                prepareHeroEffect54();
                break;
            case 56:
                prepareHeroEffect56();
                break;
            // 63 is listed before 62; case order has no effect in a switch, since each label jumps
            // straight to its own call.
            case 63:
                prepareHeroEffect63();
                break;
            case 62:
                prepareHeroEffect62();
                break;
            case 67:
                prepareHeroEffect67();
                break;
            case 69:
                prepareHeroEffect69();
                break;
            case 70:
                prepareHeroEffect70();
                break;
            case 71:
                prepareHeroEffect71();
                break;
            case 75:
                prepareHeroEffect75();
                break;
            case 76:
                prepareHeroEffect76();
                break;
            case 77:
                prepareHeroEffect77();
                break;
            case 78:
                prepareHeroEffect78();
                break;
            case 79:
                prepareHeroEffect79();
                break;
            case 80:
                prepareHeroEffect80();
                break;
            case 81:
                prepareHeroEffect81();
                break;
            case 82:
                prepareHeroEffect82();
                break;
        }
    }

    /// <summary>
    /// Adds 2 prefabs for id 1, each loaded with getHeroEffectAsset(name, 1) and keyed by its own
    /// name. Keys use the default case-sensitive string comparer, so "Effect_explore_sniperGun195"
    /// must be requested with its capital E.
    /// </summary>
    public void prepareHeroEffect1()
    {
        prefabDic.Add("bullet_sniperGun195", View.scene.getHeroEffectAsset("bullet_sniperGun195", 1));
        prefabDic.Add("Effect_explore_sniperGun195", View.scene.getHeroEffectAsset("Effect_explore_sniperGun195", 1));
    }
    /// <summary>
    /// Adds 4 entries loaded with id 2. The three keys that begin effect_addActSpeed are distinct
    /// strings and all coexist; getPrefabObj does no prefix or partial matching, so each must be
    /// named in full.
    /// </summary>
    public void prepareHeroEffect2()
    {
        prefabDic.Add("bullet_zdbq_210", View.scene.getHeroEffectAsset("bullet_zdbq_210", 2));
        prefabDic.Add("effect_addActSpeed", View.scene.getHeroEffectAsset("effect_addActSpeed", 2));
        prefabDic.Add("effect_addActSpeed_92", View.scene.getHeroEffectAsset("effect_addActSpeed_92", 2));
        prefabDic.Add("effect_addActSpeed_zdbq210", View.scene.getHeroEffectAsset("effect_addActSpeed_zdbq210", 2));
    }
    /// <summary>
    /// Adds 6 entries with id 3. The Adds run in sequence with no rollback: if one threw, the
    /// entries before it would stay in prefabDic and those after it would never load.
    /// </summary>
    public void prepareHeroEffect3()
    {
        prefabDic.Add("bullet_sdq", View.scene.getHeroEffectAsset("bullet_sdq", 3));
        prefabDic.Add("bullet_sdq_42", View.scene.getHeroEffectAsset("bullet_sdq_42", 3));
        prefabDic.Add("bullet_sdq205", View.scene.getHeroEffectAsset("bullet_sdq205", 3));
        prefabDic.Add("effect_hitExplore_sdq205", View.scene.getHeroEffectAsset("effect_hitExplore_sdq205", 3));
        prefabDic.Add("effect_suck", View.scene.getHeroEffectAsset("effect_suck", 3));
        prefabDic.Add("effect_suck_sdq205", View.scene.getHeroEffectAsset("effect_suck_sdq205", 3));
    }

    /// <summary>
    /// Adds 6 entries with id 4; the order of the Adds inside the method makes no difference to
    /// lookups, which go by key only.
    /// </summary>
    public void prepareHeroEffect4()
    {
        prefabDic.Add("baozha_hjt_57_1", View.scene.getHeroEffectAsset("baozha_hjt_57_1", 4));
        prefabDic.Add("baozha_hjt_57_2", View.scene.getHeroEffectAsset("baozha_hjt_57_2", 4));
        prefabDic.Add("effect_poison", View.scene.getHeroEffectAsset("effect_poison", 4));
        prefabDic.Add("effect_mianshang", View.scene.getHeroEffectAsset("effect_mianshang", 4));
        prefabDic.Add("bullet_hjt_57", View.scene.getHeroEffectAsset("bullet_hjt_57", 4));
        prefabDic.Add("bullet_hjt_57_2", View.scene.getHeroEffectAsset("bullet_hjt_57_2", 4));
    }

    /// <summary>
    /// Adds 8 entries with id 5. Each name appears twice, once as the key and once as the asset to
    /// load; editing one copy without the other would store the asset under a name callers do not
    /// use, or load a different asset under the old name.
    /// </summary>
    public void prepareHeroEffect5()
    {
        prefabDic.Add("bullet_fire", View.scene.getHeroEffectAsset("bullet_fire", 5));
        prefabDic.Add("baozha_huo", View.scene.getHeroEffectAsset("baozha_huo", 5));
        prefabDic.Add("effect_zhuoshao", View.scene.getHeroEffectAsset("effect_zhuoshao", 5));
        prefabDic.Add("effect_huoqiu", View.scene.getHeroEffectAsset("effect_huoqiu", 5));
        prefabDic.Add("effect_huoqiu2", View.scene.getHeroEffectAsset("effect_huoqiu2", 5));
        prefabDic.Add("effect_paopao", View.scene.getHeroEffectAsset("effect_paopao", 5));
        prefabDic.Add("effect_huoqiu_153", View.scene.getHeroEffectAsset("effect_huoqiu_153", 5));
        prefabDic.Add("effect_paopao_153", View.scene.getHeroEffectAsset("effect_paopao_153", 5));
    }

    /// <summary>
    /// Adds 5 entries with id 6. If getHeroEffectAsset returns null for one of these names, the
    /// null is stored, and getPrefabObj then finds the key and returns null without trying its
    /// getBulletAsset fallback.
    /// </summary>
    public void prepareHeroEffect6()
    {
        prefabDic.Add("jqr", View.scene.getHeroEffectAsset("jqr", 6));
        prefabDic.Add("jqr2", View.scene.getHeroEffectAsset("jqr2", 6));
        prefabDic.Add("effect_jqr2", View.scene.getHeroEffectAsset("effect_jqr2", 6));
        prefabDic.Add("effect_jqr2_r", View.scene.getHeroEffectAsset("effect_jqr2_r", 6));
        prefabDic.Add("bullet_baozha_sq_65", View.scene.getHeroEffectAsset("bullet_baozha_sq_65", 6));
    }

    /// <summary>
    /// Adds 7 entries with id 7; "effect_leidian", "effect_leidianj" and "effect_leidianq" are
    /// three separate keys, and so are their _89 forms.
    /// </summary>
    public void prepareHeroEffect7()
    {
        prefabDic.Add("baozha_li", View.scene.getHeroEffectAsset("baozha_li", 7));
        prefabDic.Add("effect_leidian", View.scene.getHeroEffectAsset("effect_leidian", 7));
        prefabDic.Add("effect_leidianj", View.scene.getHeroEffectAsset("effect_leidianj", 7));
        prefabDic.Add("effect_leidianq", View.scene.getHeroEffectAsset("effect_leidianq", 7));
        prefabDic.Add("effect_leidian_89", View.scene.getHeroEffectAsset("effect_leidian_89", 7));
        prefabDic.Add("effect_leidianj_89", View.scene.getHeroEffectAsset("effect_leidianj_89", 7));
        prefabDic.Add("effect_leidianq_89", View.scene.getHeroEffectAsset("effect_leidianq_89", 7));
    }

    /// <summary>
    /// Adds 3 entries with id 8, whose names differ only in their final digit.
    /// </summary>
    public void prepareHeroEffect8()
    {
        prefabDic.Add("effect_gongjian1", View.scene.getHeroEffectAsset("effect_gongjian1", 8));
        prefabDic.Add("effect_gongjian2", View.scene.getHeroEffectAsset("effect_gongjian2", 8));
        prefabDic.Add("effect_gongjian3", View.scene.getHeroEffectAsset("effect_gongjian3", 8));
    }

    /// <summary>
    /// Adds 7 entries with id 9. init reaches this, like every hero loader, only for an id that
    /// loadedHeroIds does not yet hold.
    /// </summary>
    public void prepareHeroEffect9()
    {
        prefabDic.Add("effect_feixingqi1", View.scene.getHeroEffectAsset("effect_feixingqi1", 9));
        prefabDic.Add("effect_feixingqi2", View.scene.getHeroEffectAsset("effect_feixingqi2", 9));
        prefabDic.Add("effect_tangzi_105_r", View.scene.getHeroEffectAsset("effect_tangzi_105_r", 9));
        prefabDic.Add("effect_tangzi_105", View.scene.getHeroEffectAsset("effect_tangzi_105", 9));
        prefabDic.Add("bullet_shikongZS196", View.scene.getHeroEffectAsset("bullet_shikongZS196", 9));
        prefabDic.Add("effect_MyFXQ_shikongZS196", View.scene.getHeroEffectAsset("effect_MyFXQ_shikongZS196", 9));
        prefabDic.Add("effect_OtherFXQ_shikongZS196", View.scene.getHeroEffectAsset("effect_OtherFXQ_shikongZS196", 9));
    }

    /// <summary>
    /// Adds 6 entries with id 10, including both "bullet_yuan2" and "bullet_yuan201", which are
    /// unrelated keys despite the shared prefix.
    /// </summary>
    public void prepareHeroEffect10()
    {
        prefabDic.Add("bullet_yuan", View.scene.getHeroEffectAsset("bullet_yuan", 10));
        prefabDic.Add("bullet_yuan2", View.scene.getHeroEffectAsset("bullet_yuan2", 10));
        prefabDic.Add("bullet_yuan_97", View.scene.getHeroEffectAsset("bullet_yuan_97", 10));
        prefabDic.Add("bullet_yuan201", View.scene.getHeroEffectAsset("bullet_yuan201", 10));
        prefabDic.Add("baozha_yuan2", View.scene.getHeroEffectAsset("baozha_yuan2", 10));
        prefabDic.Add("baozha_yuan_97", View.scene.getHeroEffectAsset("baozha_yuan_97", 10));
    }

    /// <summary>
    /// Adds 9 entries with id 11: the bullet_wlzs and baozha_wlzs stems each in an unsuffixed, _48
    /// and _87 form, plus three effect_jsm names.
    /// </summary>
    public void prepareHeroEffect11()
    {
        prefabDic.Add("bullet_wlzs", View.scene.getHeroEffectAsset("bullet_wlzs", 11));
        prefabDic.Add("bullet_wlzs_48", View.scene.getHeroEffectAsset("bullet_wlzs_48", 11));
        prefabDic.Add("bullet_wlzs_87", View.scene.getHeroEffectAsset("bullet_wlzs_87", 11));
        prefabDic.Add("baozha_wlzs", View.scene.getHeroEffectAsset("baozha_wlzs", 11));
        prefabDic.Add("baozha_wlzs_48", View.scene.getHeroEffectAsset("baozha_wlzs_48", 11));
        prefabDic.Add("baozha_wlzs_87", View.scene.getHeroEffectAsset("baozha_wlzs_87", 11));
        prefabDic.Add("effect_jsm", View.scene.getHeroEffectAsset("effect_jsm", 11));
        prefabDic.Add("effect_jsm2_2", View.scene.getHeroEffectAsset("effect_jsm2_2", 11));
        prefabDic.Add("effect_jsm_87", View.scene.getHeroEffectAsset("effect_jsm_87", 11));
    }

    /// <summary>
    /// Adds 8 entries with id 12; the skill_baozha_ayck keys are separate from "baozha_ayck", each
    /// loaded by its own name.
    /// </summary>
    public void prepareHeroEffect12()
    {
        prefabDic.Add("bullet_ayck", View.scene.getHeroEffectAsset("bullet_ayck", 12));
        prefabDic.Add("bullet_ayck_77", View.scene.getHeroEffectAsset("bullet_ayck_77", 12));
        prefabDic.Add("effect_ci", View.scene.getHeroEffectAsset("effect_ci", 12));
        prefabDic.Add("baozha_ayck", View.scene.getHeroEffectAsset("baozha_ayck", 12));
        prefabDic.Add("effect_ayckbuff", View.scene.getHeroEffectAsset("effect_ayckbuff", 12));
        prefabDic.Add("skill_baozha_ayck", View.scene.getHeroEffectAsset("skill_baozha_ayck", 12));
        prefabDic.Add("skill_baozha_ayck_77", View.scene.getHeroEffectAsset("skill_baozha_ayck_77", 12));
        prefabDic.Add("effect_ci_77", View.scene.getHeroEffectAsset("effect_ci_77", 12));
    }

    /// <summary>
    /// Adds 8 entries with id 13: "bullet_hlb" and "bullet_hlb_skill" in four forms each,
    /// unsuffixed and with _29, _53 and _208. init loads "baozha_hlb" through getBaozhaAsset
    /// whether or not this id is present.
    /// </summary>
    public void prepareHeroEffect13()
    {
        prefabDic.Add("bullet_hlb", View.scene.getHeroEffectAsset("bullet_hlb", 13));
        prefabDic.Add("bullet_hlb_skill", View.scene.getHeroEffectAsset("bullet_hlb_skill", 13));
        prefabDic.Add("bullet_hlb_29", View.scene.getHeroEffectAsset("bullet_hlb_29", 13));
        prefabDic.Add("bullet_hlb_skill_29", View.scene.getHeroEffectAsset("bullet_hlb_skill_29", 13));
        prefabDic.Add("bullet_hlb_53", View.scene.getHeroEffectAsset("bullet_hlb_53", 13));
        prefabDic.Add("bullet_hlb_skill_53", View.scene.getHeroEffectAsset("bullet_hlb_skill_53", 13));
        prefabDic.Add("bullet_hlb_208", View.scene.getHeroEffectAsset("bullet_hlb_208", 13));
        prefabDic.Add("bullet_hlb_skill_208", View.scene.getHeroEffectAsset("bullet_hlb_skill_208", 13));
    }

    /// <summary>
    /// Adds 3 entries with id 14. "bullet_bdzj_skill_199" is loaded only for this hero id, while
    /// "bullet_bdzj_skill" and "bullet_bdzj199" are in init's fixed bullet set.
    /// </summary>
    public void prepareHeroEffect14()
    {
        prefabDic.Add("baozha_bdzj_72", View.scene.getHeroEffectAsset("baozha_bdzj_72", 14));
        prefabDic.Add("bullet_bdzj_skill_199", View.scene.getHeroEffectAsset("bullet_bdzj_skill_199", 14));
        prefabDic.Add("effect_baozhaBg_bdzj199", View.scene.getHeroEffectAsset("effect_baozhaBg_bdzj199", 14));
    }

    /// <summary>
    /// Adds 7 entries with id 15; the _140 bullet forms come from this hero set, while the
    /// unsuffixed and _108 bullet_jxl forms come from the fixed getBulletAsset section.
    /// </summary>
    public void prepareHeroEffect15()
    {
        prefabDic.Add("effect_jxl_skill", View.scene.getHeroEffectAsset("effect_jxl_skill", 15));
        prefabDic.Add("effect_jxl_skill_108", View.scene.getHeroEffectAsset("effect_jxl_skill_108", 15));
        prefabDic.Add("baozha_jxl_108", View.scene.getHeroEffectAsset("baozha_jxl_108", 15));
        prefabDic.Add("baozha_jxl_140", View.scene.getHeroEffectAsset("baozha_jxl_140", 15));
        prefabDic.Add("effect_jxl_skill_140", View.scene.getHeroEffectAsset("effect_jxl_skill_140", 15));
        prefabDic.Add("bullet_jxl_140", View.scene.getHeroEffectAsset("bullet_jxl_140", 15));
        prefabDic.Add("bullet_jxl_s_140", View.scene.getHeroEffectAsset("bullet_jxl_s_140", 15));
    }
    /// <summary>
    /// Empty: loadHeroEffect(16) adds nothing, so no key is tied to this id, and any name requested
    /// for it goes through getPrefabObj's fallback on first use.
    /// </summary>
    public void prepareHeroEffect16()
    {
    }
    /// <summary>
    /// Adds 4 entries with id 17, beside "bullet_hs" and "bullet_hs_32", which init loads through
    /// getBulletAsset in every battle.
    /// </summary>
    public void prepareHeroEffect17()
    {
        prefabDic.Add("baozha_hs", View.scene.getHeroEffectAsset("baozha_hs", 17));
        prefabDic.Add("effect_hs", View.scene.getHeroEffectAsset("effect_hs", 17));
        prefabDic.Add("effect_hs_32", View.scene.getHeroEffectAsset("effect_hs_32", 17));
        prefabDic.Add("baozha_hs_32", View.scene.getHeroEffectAsset("baozha_hs_32", 17));
    }
    /// <summary>
    /// Adds 15 entries with id 18, spread over unsuffixed, _30, _179 and _218 names.
    /// "Effect_flash_ez218" starts with a capital letter and "effect_flash_179" does not; both are
    /// matched case-sensitively.
    /// </summary>
    public void prepareHeroEffect18()
    {
        prefabDic.Add("baozha_ez_30", View.scene.getHeroEffectAsset("baozha_ez_30", 18));
        prefabDic.Add("effect_ez_qiu", View.scene.getHeroEffectAsset("effect_ez_qiu", 18));
        prefabDic.Add("effect_ez_qiu_30", View.scene.getHeroEffectAsset("effect_ez_qiu_30", 18));
        prefabDic.Add("effect_ez_flash", View.scene.getHeroEffectAsset("effect_ez_flash", 18));
        prefabDic.Add("effect_ez_flash2", View.scene.getHeroEffectAsset("effect_ez_flash2", 18));
        prefabDic.Add("bullet_ez_179", View.scene.getHeroEffectAsset("bullet_ez_179", 18));
        prefabDic.Add("baozha_ez_179", View.scene.getHeroEffectAsset("baozha_ez_179", 18));
        prefabDic.Add("bullet_ez_skill_179", View.scene.getHeroEffectAsset("bullet_ez_skill_179", 18));
        prefabDic.Add("effect_ez_qiu_179", View.scene.getHeroEffectAsset("effect_ez_qiu_179", 18));
        prefabDic.Add("effect_flash_179", View.scene.getHeroEffectAsset("effect_flash_179", 18));
        prefabDic.Add("bullet_ez_218", View.scene.getHeroEffectAsset("bullet_ez_218", 18));
        prefabDic.Add("bullet_ez_skill_218", View.scene.getHeroEffectAsset("bullet_ez_skill_218", 18));
        prefabDic.Add("baozha_ez_218", View.scene.getHeroEffectAsset("baozha_ez_218", 18));
        prefabDic.Add("Effect_flash_ez218", View.scene.getHeroEffectAsset("Effect_flash_ez218", 18));
        prefabDic.Add("effect_ez_qiu_218", View.scene.getHeroEffectAsset("effect_ez_qiu_218", 18));
    }

    /// <summary>
    /// Adds 5 entries with id 19: one bullet and the effect names, each in an unsuffixed and a _90
    /// form.
    /// </summary>
    public void prepareHeroEffect19()
    {
        prefabDic.Add("bullet_tg", View.scene.getHeroEffectAsset("bullet_tg", 19));
        prefabDic.Add("effect_tg", View.scene.getHeroEffectAsset("effect_tg", 19));
        prefabDic.Add("effect_tg_90", View.scene.getHeroEffectAsset("effect_tg_90", 19));
        prefabDic.Add("effect_mabi", View.scene.getHeroEffectAsset("effect_mabi", 19));
        prefabDic.Add("effect_mabi_90", View.scene.getHeroEffectAsset("effect_mabi_90", 19));
    }
    /// <summary>
    /// Adds 12 entries with id 20 in two groups: eight unsuffixed or _37 names, then four _238
    /// names.
    /// </summary>
    public void prepareHeroEffect20()
    {
        prefabDic.Add("bullet_maichong", View.scene.getHeroEffectAsset("bullet_maichong", 20));
        prefabDic.Add("bullet_maichong_37", View.scene.getHeroEffectAsset("bullet_maichong_37", 20));
        prefabDic.Add("bullet_maichong_skill", View.scene.getHeroEffectAsset("bullet_maichong_skill", 20));
        prefabDic.Add("bullet_maichong_skills", View.scene.getHeroEffectAsset("bullet_maichong_skills", 20));
        prefabDic.Add("bullet_maichong_skill_37", View.scene.getHeroEffectAsset("bullet_maichong_skill_37", 20));
        prefabDic.Add("bullet_maichong_skills_37", View.scene.getHeroEffectAsset("bullet_maichong_skills_37", 20));
        prefabDic.Add("baozha_maichong_skill", View.scene.getHeroEffectAsset("baozha_maichong_skill", 20));
        prefabDic.Add("baozha_maichong_skill_37", View.scene.getHeroEffectAsset("baozha_maichong_skill_37", 20));

        // The _238 forms of four stems from the group above; "bullet_maichong_skill_238" and
        // "bullet_maichong_skills_238" differ by one letter and are separate keys.
        prefabDic.Add("bullet_maichong_238", View.scene.getHeroEffectAsset("bullet_maichong_238", 20));
        prefabDic.Add("bullet_maichong_skill_238", View.scene.getHeroEffectAsset("bullet_maichong_skill_238", 20));
        prefabDic.Add("bullet_maichong_skills_238", View.scene.getHeroEffectAsset("bullet_maichong_skills_238", 20));
        prefabDic.Add("baozha_maichong_skill_238", View.scene.getHeroEffectAsset("baozha_maichong_skill_238", 20));
    }

    /// <summary>
    /// Adds 8 entries with id 21: four effect_qjs names and four names ending in QJJ197. init also
    /// preloads "bullet_qjs" and "bullet_qjs2" through getBulletAsset whatever heroes are present.
    /// </summary>
    public void prepareHeroEffect21()
    {
        prefabDic.Add("effect_qjs_gj", View.scene.getHeroEffectAsset("effect_qjs_gj", 21));
        prefabDic.Add("effect_qjs_gj2", View.scene.getHeroEffectAsset("effect_qjs_gj2", 21));
        prefabDic.Add("effect_qjs_fy", View.scene.getHeroEffectAsset("effect_qjs_fy", 21));
        prefabDic.Add("effect_qjs_fy2", View.scene.getHeroEffectAsset("effect_qjs_fy2", 21));
        prefabDic.Add("bullet_QJJ197", View.scene.getHeroEffectAsset("bullet_QJJ197", 21));
        prefabDic.Add("effect_addAtk_QJJ197", View.scene.getHeroEffectAsset("effect_addAtk_QJJ197", 21));
        prefabDic.Add("effect_addDef_QJJ197", View.scene.getHeroEffectAsset("effect_addDef_QJJ197", 21));
        prefabDic.Add("effect_dun_QJJ197", View.scene.getHeroEffectAsset("effect_dun_QJJ197", 21));
    }

    /// <summary>
    /// Adds 17 entries with id 22. Names such as "bullet_feiji227" have no underscore before the
    /// number while "effect_feiji_dun_227" has one, so callers need each exact form.
    /// </summary>
    public void prepareHeroEffect22()
    {
        prefabDic.Add("bullet_feiji", View.scene.getHeroEffectAsset("bullet_feiji", 22));
        prefabDic.Add("bullet_feiji2", View.scene.getHeroEffectAsset("bullet_feiji2", 22));
        prefabDic.Add("bullet_feiji_81", View.scene.getHeroEffectAsset("bullet_feiji_81", 22));
        prefabDic.Add("effect_feiji_dun", View.scene.getHeroEffectAsset("effect_feiji_dun", 22));
        prefabDic.Add("effect_feiji_dun2", View.scene.getHeroEffectAsset("effect_feiji_dun2", 22));
        prefabDic.Add("effect_feiji_dun_81", View.scene.getHeroEffectAsset("effect_feiji_dun_81", 22));
        prefabDic.Add("effect_baozha_feiji", View.scene.getHeroEffectAsset("effect_baozha_feiji", 22));
        prefabDic.Add("effect_baozha_feiji2", View.scene.getHeroEffectAsset("effect_baozha_feiji2", 22));
        prefabDic.Add("effect_baozha_feiji_81", View.scene.getHeroEffectAsset("effect_baozha_feiji_81", 22));
        prefabDic.Add("feiji_daodan1", View.scene.getHeroEffectAsset("feiji_daodan1", 22));
        prefabDic.Add("feiji_daodan2", View.scene.getHeroEffectAsset("feiji_daodan2", 22));
        prefabDic.Add("feiji_daodan_81", View.scene.getHeroEffectAsset("feiji_daodan_81", 22));
        prefabDic.Add("bullet_feiji227", View.scene.getHeroEffectAsset("bullet_feiji227", 22));
        prefabDic.Add("effect_baozha_feiji_227", View.scene.getHeroEffectAsset("effect_baozha_feiji_227", 22));
        prefabDic.Add("effect_feiji_dun_227", View.scene.getHeroEffectAsset("effect_feiji_dun_227", 22));
        prefabDic.Add("feiji_daodan227", View.scene.getHeroEffectAsset("feiji_daodan227", 22));
        prefabDic.Add("bullet_baozha227", View.scene.getHeroEffectAsset("bullet_baozha227", 22));
    }

    /// <summary>
    /// Adds 5 entries with id 23; "effect_jdl_skills" and "effect_jdl_skille" differ only in their
    /// last letter and are separate keys.
    /// </summary>
    public void prepareHeroEffect23()
    {
        prefabDic.Add("effect_jdl_skills", View.scene.getHeroEffectAsset("effect_jdl_skills", 23));
        prefabDic.Add("effect_jdl_skille", View.scene.getHeroEffectAsset("effect_jdl_skille", 23));
        prefabDic.Add("effect_jdl_skills2", View.scene.getHeroEffectAsset("effect_jdl_skills2", 23));
        prefabDic.Add("effect_jdl_skille2", View.scene.getHeroEffectAsset("effect_jdl_skille2", 23));
        prefabDic.Add("effect_jdl_dun", View.scene.getHeroEffectAsset("effect_jdl_dun", 23));
    }

    /// <summary>
    /// Adds 15 entries with id 24, in unsuffixed, 2, _127 and _228 forms.
    /// </summary>
    public void prepareHeroEffect24()
    {
        prefabDic.Add("bullet_jg", View.scene.getHeroEffectAsset("bullet_jg", 24));
        prefabDic.Add("bullet_jg2", View.scene.getHeroEffectAsset("bullet_jg2", 24));
        prefabDic.Add("bullet_jg_127", View.scene.getHeroEffectAsset("bullet_jg_127", 24));
        prefabDic.Add("bullet_jg_skill", View.scene.getHeroEffectAsset("bullet_jg_skill", 24));
        prefabDic.Add("bullet_jg_skill2", View.scene.getHeroEffectAsset("bullet_jg_skill2", 24));
        prefabDic.Add("effect_jg_skill_127", View.scene.getHeroEffectAsset("effect_jg_skill_127", 24));
        prefabDic.Add("effect_jg_bskill", View.scene.getHeroEffectAsset("effect_jg_bskill", 24));
        prefabDic.Add("effect_jg_bskill2", View.scene.getHeroEffectAsset("effect_jg_bskill2", 24));
        prefabDic.Add("effect_jg_skillbz", View.scene.getHeroEffectAsset("effect_jg_skillbz", 24));
        prefabDic.Add("effect_jg_skillbz2", View.scene.getHeroEffectAsset("effect_jg_skillbz2", 24));
        prefabDic.Add("effect_jg_skillbz_127", View.scene.getHeroEffectAsset("effect_jg_skillbz_127", 24));
        prefabDic.Add("bullet_jg_228", View.scene.getHeroEffectAsset("bullet_jg_228", 24));
        prefabDic.Add("effect_baozha_228", View.scene.getHeroEffectAsset("effect_baozha_228", 24));
        prefabDic.Add("effect_jg_skill_228", View.scene.getHeroEffectAsset("effect_jg_skill_228", 24));
        prefabDic.Add("effect_jg_skillbz_228", View.scene.getHeroEffectAsset("effect_jg_skillbz_228", 24));
    }

    /// <summary>
    /// Adds 12 entries with id 25; the four _161 names repeat stems from the unsuffixed names
    /// before them.
    /// </summary>
    public void prepareHeroEffect25()
    {
        prefabDic.Add("bullet_xm_ljf2", View.scene.getHeroEffectAsset("bullet_xm_ljf2", 25));
        prefabDic.Add("bullet_xm_ljf", View.scene.getHeroEffectAsset("bullet_xm_ljf", 25));
        prefabDic.Add("baozha_xm", View.scene.getHeroEffectAsset("baozha_xm", 25));
        prefabDic.Add("baozha_xm2", View.scene.getHeroEffectAsset("baozha_xm2", 25));
        prefabDic.Add("effect_xm_hitbuff", View.scene.getHeroEffectAsset("effect_xm_hitbuff", 25));
        prefabDic.Add("baozha_xm_shit2", View.scene.getHeroEffectAsset("baozha_xm_shit2", 25));
        prefabDic.Add("baozha_xm_shit", View.scene.getHeroEffectAsset("baozha_xm_shit", 25));
        prefabDic.Add("xm_guangxiao", View.scene.getHeroEffectAsset("xm_guangxiao", 25));
        prefabDic.Add("bullet_xm_161", View.scene.getHeroEffectAsset("bullet_xm_161", 25));
        prefabDic.Add("baozha_xm_161", View.scene.getHeroEffectAsset("baozha_xm_161", 25));
        prefabDic.Add("baozha_xm_shit_161", View.scene.getHeroEffectAsset("baozha_xm_shit_161", 25));
        prefabDic.Add("bullet_xm_ljf_161", View.scene.getHeroEffectAsset("bullet_xm_ljf_161", 25));
    }

    /// <summary>
    /// Adds 7 entries with id 26, with _62 and _162 forms of the bullet and dun names.
    /// </summary>
    public void prepareHeroEffect26()
    {
        prefabDic.Add("baozha_zf", View.scene.getHeroEffectAsset("baozha_zf", 26));
        prefabDic.Add("bullet_zf", View.scene.getHeroEffectAsset("bullet_zf", 26));
        prefabDic.Add("bullet_zf_62", View.scene.getHeroEffectAsset("bullet_zf_62", 26));
        prefabDic.Add("effect_zf_dun", View.scene.getHeroEffectAsset("effect_zf_dun", 26));
        prefabDic.Add("effect_zf_dun_62", View.scene.getHeroEffectAsset("effect_zf_dun_62", 26));
        prefabDic.Add("bullet_zf_162", View.scene.getHeroEffectAsset("bullet_zf_162", 26));
        prefabDic.Add("effect_zf_dun_162", View.scene.getHeroEffectAsset("effect_zf_dun_162", 26));
    }

    /// <summary>
    /// Adds 13 entries with id 27. The bullet_ln_s names come in _60, _61, _68 and _82 forms, while
    /// plain bullet_ln has only unsuffixed, _68 and _82 forms here.
    /// </summary>
    public void prepareHeroEffect27()
    {
        prefabDic.Add("bullet_ln", View.scene.getHeroEffectAsset("bullet_ln", 27));
        prefabDic.Add("bullet_ln_68", View.scene.getHeroEffectAsset("bullet_ln_68", 27));
        prefabDic.Add("bullet_ln_82", View.scene.getHeroEffectAsset("bullet_ln_82", 27));
        prefabDic.Add("bullet_ln_s_60", View.scene.getHeroEffectAsset("bullet_ln_s_60", 27));
        prefabDic.Add("bullet_ln_s_61", View.scene.getHeroEffectAsset("bullet_ln_s_61", 27));
        prefabDic.Add("bullet_ln_s_68", View.scene.getHeroEffectAsset("bullet_ln_s_68", 27));
        prefabDic.Add("bullet_ln_s_82", View.scene.getHeroEffectAsset("bullet_ln_s_82", 27));
        prefabDic.Add("effect_dian_ln", View.scene.getHeroEffectAsset("effect_dian_ln", 27));
        prefabDic.Add("baozha_ln", View.scene.getHeroEffectAsset("baozha_ln", 27));
        prefabDic.Add("baozha_ln_skill", View.scene.getHeroEffectAsset("baozha_ln_skill", 27));
        prefabDic.Add("baozha_ln_skill_61", View.scene.getHeroEffectAsset("baozha_ln_skill_61", 27));
        prefabDic.Add("baozha_ln_skill_68", View.scene.getHeroEffectAsset("baozha_ln_skill_68", 27));
        prefabDic.Add("baozha_ln_skill_82", View.scene.getHeroEffectAsset("baozha_ln_skill_82", 27));
    }

    /// <summary>
    /// Adds 8 entries with id 28; every name carries _63 or _69, and only the bullet and the down
    /// and up effects exist in both forms.
    /// </summary>
    public void prepareHeroEffect28()
    {
        prefabDic.Add("bullet_lj_63", View.scene.getHeroEffectAsset("bullet_lj_63", 28));
        prefabDic.Add("bullet_lj_69", View.scene.getHeroEffectAsset("bullet_lj_69", 28));
        prefabDic.Add("effect_lj_down_63", View.scene.getHeroEffectAsset("effect_lj_down_63", 28));
        prefabDic.Add("effect_lj_down_69", View.scene.getHeroEffectAsset("effect_lj_down_69", 28));
        prefabDic.Add("effect_lj_jian_63", View.scene.getHeroEffectAsset("effect_lj_jian_63", 28));
        prefabDic.Add("effect_lj_qiang_63", View.scene.getHeroEffectAsset("effect_lj_qiang_63", 28));
        prefabDic.Add("effect_lj_up_63", View.scene.getHeroEffectAsset("effect_lj_up_63", 28));
        prefabDic.Add("effect_lj_up_69", View.scene.getHeroEffectAsset("effect_lj_up_69", 28));
    }

    /// <summary>
    /// Adds 16 entries with id 29: unsuffixed and _73 names, plus "wk_particle" and two
    /// effect_wukong names.
    /// </summary>
    public void prepareHeroEffect29()
    {
        prefabDic.Add("bullet_wk", View.scene.getHeroEffectAsset("bullet_wk", 29));
        prefabDic.Add("bullet_wk_skill", View.scene.getHeroEffectAsset("bullet_wk_skill", 29));
        prefabDic.Add("bullet_wk_73", View.scene.getHeroEffectAsset("bullet_wk_73", 29));
        prefabDic.Add("bullet_wk_skill_73", View.scene.getHeroEffectAsset("bullet_wk_skill_73", 29));
        prefabDic.Add("effect_wk_jgb", View.scene.getHeroEffectAsset("effect_wk_jgb", 29));
        prefabDic.Add("effect_wk_jgb_di", View.scene.getHeroEffectAsset("effect_wk_jgb_di", 29));
        prefabDic.Add("effect_wk_jgb_guang", View.scene.getHeroEffectAsset("effect_wk_jgb_guang", 29));
        prefabDic.Add("effect_wk_jgb_st", View.scene.getHeroEffectAsset("effect_wk_jgb_st", 29));
        prefabDic.Add("effect_wk_jgb_73", View.scene.getHeroEffectAsset("effect_wk_jgb_73", 29));
        prefabDic.Add("effect_wk_jgb_di2_73", View.scene.getHeroEffectAsset("effect_wk_jgb_di2_73", 29));
        prefabDic.Add("effect_wk_jgb_di_73", View.scene.getHeroEffectAsset("effect_wk_jgb_di_73", 29));
        prefabDic.Add("effect_wk_jgb_effect1_73", View.scene.getHeroEffectAsset("effect_wk_jgb_effect1_73", 29));
        prefabDic.Add("effect_wk_yun_73", View.scene.getHeroEffectAsset("effect_wk_yun_73", 29));
        prefabDic.Add("wk_particle", View.scene.getHeroEffectAsset("wk_particle", 29));
        prefabDic.Add("effect_wukong_gunzi1", View.scene.getHeroEffectAsset("effect_wukong_gunzi1", 29));
        prefabDic.Add("effect_wukong_gunzi2", View.scene.getHeroEffectAsset("effect_wukong_gunzi2", 29));
    }

    /// <summary>
    /// Adds 23 entries with id 30 in three groups, for names ending _70, _76 and _121; the final
    /// Add, "buff_zs_qbt_70", sits in the _121 group but carries _70.
    /// </summary>
    public void prepareHeroEffect30()
    {
        prefabDic.Add("bullet_qbt_70", View.scene.getHeroEffectAsset("bullet_qbt_70", 30));
        prefabDic.Add("chaihong_qbt_70", View.scene.getHeroEffectAsset("chaihong_qbt_70", 30));
        prefabDic.Add("baozha_qbt_skill_1_70", View.scene.getHeroEffectAsset("baozha_qbt_skill_1_70", 30));
        prefabDic.Add("baozha_qbt_skill_2_70", View.scene.getHeroEffectAsset("baozha_qbt_skill_2_70", 30));
        prefabDic.Add("bullet_baozha_qbt_70", View.scene.getHeroEffectAsset("bullet_baozha_qbt_70", 30));
        prefabDic.Add("effect_qbt_skill_hong_70", View.scene.getHeroEffectAsset("effect_qbt_skill_hong_70", 30));
        prefabDic.Add("effect_qbt_skill_lang_70", View.scene.getHeroEffectAsset("effect_qbt_skill_lang_70", 30));
        prefabDic.Add("effect_qbt_skill_zi_70", View.scene.getHeroEffectAsset("effect_qbt_skill_zi_70", 30));

        // Second group, seven _76 names; unlike the _70 group, it has no bullet_baozha entry.
        prefabDic.Add("bullet_qbt_76", View.scene.getHeroEffectAsset("bullet_qbt_76", 30));
        prefabDic.Add("baozha_qbt_skill_1_76", View.scene.getHeroEffectAsset("baozha_qbt_skill_1_76", 30));
        prefabDic.Add("baozha_qbt_skill_2_76", View.scene.getHeroEffectAsset("baozha_qbt_skill_2_76", 30));
        prefabDic.Add("chaihon_qbt_76_di", View.scene.getHeroEffectAsset("chaihon_qbt_76_di", 30));
        prefabDic.Add("effect_qbt_skill_hong_di_76", View.scene.getHeroEffectAsset("effect_qbt_skill_hong_di_76", 30));
        prefabDic.Add("effect_qbt_skill_lang_di_76", View.scene.getHeroEffectAsset("effect_qbt_skill_lang_di_76", 30));
        prefabDic.Add("effect_qbt_skill_zi_di_76", View.scene.getHeroEffectAsset("effect_qbt_skill_zi_di_76", 30));

        // Third group, _121 names that mirror the _76 group entry for entry, followed by the _70
        // buff.
        prefabDic.Add("bullet_qbt_121", View.scene.getHeroEffectAsset("bullet_qbt_121", 30));
        prefabDic.Add("baozha_qbt_skill_1_121", View.scene.getHeroEffectAsset("baozha_qbt_skill_1_121", 30));
        prefabDic.Add("baozha_qbt_skill_2_121", View.scene.getHeroEffectAsset("baozha_qbt_skill_2_121", 30));
        prefabDic.Add("chaihon_qbt_121_di", View.scene.getHeroEffectAsset("chaihon_qbt_121_di", 30));
        prefabDic.Add("effect_qbt_skill_hong_121", View.scene.getHeroEffectAsset("effect_qbt_skill_hong_121", 30));
        prefabDic.Add("effect_qbt_skill_lang_121", View.scene.getHeroEffectAsset("effect_qbt_skill_lang_121", 30));
        prefabDic.Add("effect_qbt_skill_zi_121", View.scene.getHeroEffectAsset("effect_qbt_skill_zi_121", 30));
        prefabDic.Add("buff_zs_qbt_70", View.scene.getHeroEffectAsset("buff_zs_qbt_70", 30));
    }

    /// <summary>
    /// Adds 7 entries with id 31: five _74 and _78 names, then the two _222 forms.
    /// </summary>
    public void prepareHeroEffect31()
    {
        prefabDic.Add("baozha_qps_74", View.scene.getHeroEffectAsset("baozha_qps_74", 31));
        prefabDic.Add("bullet_qps_74", View.scene.getHeroEffectAsset("bullet_qps_74", 31));
        prefabDic.Add("bullet_qps_78", View.scene.getHeroEffectAsset("bullet_qps_78", 31));
        prefabDic.Add("bullet_qps_pt_74", View.scene.getHeroEffectAsset("bullet_qps_pt_74", 31));
        prefabDic.Add("bullet_qps_pt_78", View.scene.getHeroEffectAsset("bullet_qps_pt_78", 31));

        // The two _222 keys match the bullet and bullet_pt stems above; there is no _222 baozha
        // key.
        prefabDic.Add("bullet_qps_222", View.scene.getHeroEffectAsset("bullet_qps_222", 31));
        prefabDic.Add("bullet_qps_pt_222", View.scene.getHeroEffectAsset("bullet_qps_pt_222", 31));

    }
    /// <summary>
    /// Adds 11 entries with id 32; the pao_jikai names exist in _79, _80 and _83 forms, the other
    /// stems only in _79 and _83.
    /// </summary>
    public void prepareHeroEffect32()
    {
        prefabDic.Add("bullet_jikai_79", View.scene.getHeroEffectAsset("bullet_jikai_79", 32));
        prefabDic.Add("bullet_jikai_83", View.scene.getHeroEffectAsset("bullet_jikai_83", 32));
        prefabDic.Add("pao_jikai_79", View.scene.getHeroEffectAsset("pao_jikai_79", 32));
        prefabDic.Add("pao_jikai_80", View.scene.getHeroEffectAsset("pao_jikai_80", 32));
        prefabDic.Add("pao_jikai_83", View.scene.getHeroEffectAsset("pao_jikai_83", 32));
        prefabDic.Add("bullet_jikai_pao_79", View.scene.getHeroEffectAsset("bullet_jikai_pao_79", 32));
        prefabDic.Add("bullet_jikai_pao_83", View.scene.getHeroEffectAsset("bullet_jikai_pao_83", 32));
        prefabDic.Add("effect_jikai_paohit_79", View.scene.getHeroEffectAsset("effect_jikai_paohit_79", 32));
        prefabDic.Add("effect_jikai_paohit_83", View.scene.getHeroEffectAsset("effect_jikai_paohit_83", 32));
        prefabDic.Add("effect_jikai_qiang_79", View.scene.getHeroEffectAsset("effect_jikai_qiang_79", 32));
        prefabDic.Add("effect_jikai_qiang_83", View.scene.getHeroEffectAsset("effect_jikai_qiang_83", 32));
    }

    /// <summary>
    /// Adds 22 entries with id 33. Names end in _84, _85, _86 or 188, with "jian_85" the only _85
    /// entry, and "baozha_jx_skill188" has no underscore before its number.
    /// </summary>
    public void prepareHeroEffect33()
    {
        prefabDic.Add("baozha_jx_bskill_84", View.scene.getHeroEffectAsset("baozha_jx_bskill_84", 33));
        prefabDic.Add("baozha_jx_bskill_86", View.scene.getHeroEffectAsset("baozha_jx_bskill_86", 33));
        prefabDic.Add("baozha_jx_skill_84", View.scene.getHeroEffectAsset("baozha_jx_skill_84", 33));
        prefabDic.Add("baozha_jx_skill_86", View.scene.getHeroEffectAsset("baozha_jx_skill_86", 33));
        prefabDic.Add("bullet_jx_84", View.scene.getHeroEffectAsset("bullet_jx_84", 33));
        prefabDic.Add("bullet_jx_86", View.scene.getHeroEffectAsset("bullet_jx_86", 33));
        prefabDic.Add("effect_jx_bskill_buff_d_84", View.scene.getHeroEffectAsset("effect_jx_bskill_buff_d_84", 33));
        prefabDic.Add("effect_jx_bskill_buff_d_86", View.scene.getHeroEffectAsset("effect_jx_bskill_buff_d_86", 33));
        prefabDic.Add("effect_jx_bskill_d_84", View.scene.getHeroEffectAsset("effect_jx_bskill_d_84", 33));
        prefabDic.Add("effect_jx_bskill_d_86", View.scene.getHeroEffectAsset("effect_jx_bskill_d_86", 33));
        prefabDic.Add("effect_jx_skill_j_84", View.scene.getHeroEffectAsset("effect_jx_skill_j_84", 33));
        prefabDic.Add("effect_jx_skill_j_86", View.scene.getHeroEffectAsset("effect_jx_skill_j_86", 33));
        prefabDic.Add("jian_84", View.scene.getHeroEffectAsset("jian_84", 33));
        prefabDic.Add("jian_85", View.scene.getHeroEffectAsset("jian_85", 33));
        prefabDic.Add("jian_86", View.scene.getHeroEffectAsset("jian_86", 33));
        prefabDic.Add("baozha_jx_bskill_188", View.scene.getHeroEffectAsset("baozha_jx_bskill_188", 33));
        prefabDic.Add("baozha_jx_skill188", View.scene.getHeroEffectAsset("baozha_jx_skill188", 33));
        prefabDic.Add("bullet_jx_188", View.scene.getHeroEffectAsset("bullet_jx_188", 33));
        prefabDic.Add("effect_jx_bskill_buff_d_188", View.scene.getHeroEffectAsset("effect_jx_bskill_buff_d_188", 33));
        prefabDic.Add("effect_jx_bskill_d_188", View.scene.getHeroEffectAsset("effect_jx_bskill_d_188", 33));
        prefabDic.Add("effect_jx_skill_j_188", View.scene.getHeroEffectAsset("effect_jx_skill_j_188", 33));
        prefabDic.Add("jian_188", View.scene.getHeroEffectAsset("jian_188", 33));
    }

    /// <summary>
    /// Adds 17 entries with id 34, spanning _88, _93, _124 and _157 names plus two unsuffixed ones.
    /// </summary>
    public void prepareHeroEffect34()
    {
        prefabDic.Add("baozha_gou_88", View.scene.getHeroEffectAsset("baozha_gou_88", 34));
        prefabDic.Add("baozha_yj_1_88", View.scene.getHeroEffectAsset("baozha_yj_1_88", 34));
        prefabDic.Add("baozha_yj_1_93", View.scene.getHeroEffectAsset("baozha_yj_1_93", 34));
        prefabDic.Add("baozha_yj_124", View.scene.getHeroEffectAsset("baozha_yj_124", 34));
        prefabDic.Add("bullet_yj_88", View.scene.getHeroEffectAsset("bullet_yj_88", 34));
        prefabDic.Add("bullet_yj_93", View.scene.getHeroEffectAsset("bullet_yj_93", 34));
        prefabDic.Add("bullet_yj_124", View.scene.getHeroEffectAsset("bullet_yj_124", 34));
        prefabDic.Add("effect_cc_gou_1_93", View.scene.getHeroEffectAsset("effect_cc_gou_1_93", 34));
        prefabDic.Add("effect_cc_gou_1_124", View.scene.getHeroEffectAsset("effect_cc_gou_1_124", 34));
        prefabDic.Add("effect_cc_gou_88", View.scene.getHeroEffectAsset("effect_cc_gou_88", 34));
        prefabDic.Add("effect_cc_yj_1_93", View.scene.getHeroEffectAsset("effect_cc_yj_1_93", 34));
        prefabDic.Add("effect_cc_yj_1_124", View.scene.getHeroEffectAsset("effect_cc_yj_1_124", 34));
        prefabDic.Add("effect_cc_yj_88", View.scene.getHeroEffectAsset("effect_cc_yj_88", 34));
        prefabDic.Add("effect_yj_bskill_buff", View.scene.getHeroEffectAsset("effect_yj_bskill_buff", 34));
        prefabDic.Add("yj_particle", View.scene.getHeroEffectAsset("yj_particle", 34));
        prefabDic.Add("effect_cc_gou_1_157", View.scene.getHeroEffectAsset("effect_cc_gou_1_157", 34));
        prefabDic.Add("effect_cc_yj_1_157", View.scene.getHeroEffectAsset("effect_cc_yj_1_157", 34));
    }

    /// <summary>
    /// Adds 13 entries with id 35 in _91, _94 and _128 forms; only the _91 set has the two
    /// xcs_bebuff names.
    /// </summary>
    public void prepareHeroEffect35()
    {
        prefabDic.Add("baozha_xcs_91", View.scene.getHeroEffectAsset("baozha_xcs_91", 35));
        prefabDic.Add("baozha_xcs_94", View.scene.getHeroEffectAsset("baozha_xcs_94", 35));
        prefabDic.Add("baozha_xcs_128", View.scene.getHeroEffectAsset("baozha_xcs_128", 35));
        prefabDic.Add("bullet_hb_91", View.scene.getHeroEffectAsset("bullet_hb_91", 35));
        prefabDic.Add("bullet_hb_128", View.scene.getHeroEffectAsset("bullet_hb_128", 35));
        prefabDic.Add("bullet_xcs_91", View.scene.getHeroEffectAsset("bullet_xcs_91", 35));
        prefabDic.Add("bullet_xcs_94", View.scene.getHeroEffectAsset("bullet_xcs_94", 35));
        prefabDic.Add("bullet_xcs_128", View.scene.getHeroEffectAsset("bullet_xcs_128", 35));
        prefabDic.Add("xcs_bebuff_1_91", View.scene.getHeroEffectAsset("xcs_bebuff_1_91", 35));
        prefabDic.Add("xcs_bebuff_2_91", View.scene.getHeroEffectAsset("xcs_bebuff_2_91", 35));
        prefabDic.Add("bullet_skill_xcs_91", View.scene.getHeroEffectAsset("bullet_skill_xcs_91", 35));
        prefabDic.Add("bullet_skill_xcs_94", View.scene.getHeroEffectAsset("bullet_skill_xcs_94", 35));
        prefabDic.Add("bullet_skill_xcs_128", View.scene.getHeroEffectAsset("bullet_skill_xcs_128", 35));
    }

    /// <summary>
    /// Adds 11 entries with id 36 in _95, _100 and 156 forms; "zhadang" has only the _95 and _100
    /// forms.
    /// </summary>
    public void prepareHeroEffect36()
    {
        prefabDic.Add("baozha_hd_95", View.scene.getHeroEffectAsset("baozha_hd_95", 36));
        prefabDic.Add("baozha_hd_100", View.scene.getHeroEffectAsset("baozha_hd_100", 36));
        prefabDic.Add("baozha_hd_156", View.scene.getHeroEffectAsset("baozha_hd_156", 36));
        prefabDic.Add("bullet_hd_95", View.scene.getHeroEffectAsset("bullet_hd_95", 36));
        prefabDic.Add("bullet_hd_100", View.scene.getHeroEffectAsset("bullet_hd_100", 36));
        prefabDic.Add("bullet_chuangzhang156", View.scene.getHeroEffectAsset("bullet_chuangzhang156", 36));
        prefabDic.Add("skill_baozha_di_hd_95", View.scene.getHeroEffectAsset("skill_baozha_di_hd_95", 36));
        prefabDic.Add("skill_baozha_di_hd_100", View.scene.getHeroEffectAsset("skill_baozha_di_hd_100", 36));
        prefabDic.Add("skill_baozha_di_hd_156", View.scene.getHeroEffectAsset("skill_baozha_di_hd_156", 36));
        prefabDic.Add("zhadang_95", View.scene.getHeroEffectAsset("zhadang_95", 36));
        prefabDic.Add("zhadang_100", View.scene.getHeroEffectAsset("zhadang_100", 36));
    }

    /// <summary>
    /// Adds 2 entries with id 37.
    /// </summary>
    public void prepareHeroEffect37()
    {
        prefabDic.Add("bullet_dl", View.scene.getHeroEffectAsset("bullet_dl", 37));
        prefabDic.Add("effect_dl_bskill_buff", View.scene.getHeroEffectAsset("effect_dl_bskill_buff", 37));
    }

    /// <summary>
    /// Adds 10 entries with id 38, each stem in a _102 and a _104 form.
    /// </summary>
    public void prepareHeroEffect38()
    {
        prefabDic.Add("bullet_gzz_102", View.scene.getHeroEffectAsset("bullet_gzz_102", 38));
        prefabDic.Add("bullet_gzz_104", View.scene.getHeroEffectAsset("bullet_gzz_104", 38));
        prefabDic.Add("bullet_gzz_fb_102", View.scene.getHeroEffectAsset("bullet_gzz_fb_102", 38));
        prefabDic.Add("bullet_gzz_fb_104", View.scene.getHeroEffectAsset("bullet_gzz_fb_104", 38));
        prefabDic.Add("effect_gzz_atk_102", View.scene.getHeroEffectAsset("effect_gzz_atk_102", 38));
        prefabDic.Add("effect_gzz_atk_104", View.scene.getHeroEffectAsset("effect_gzz_atk_104", 38));
        prefabDic.Add("effect_gzz_dian_102", View.scene.getHeroEffectAsset("effect_gzz_dian_102", 38));
        prefabDic.Add("effect_gzz_dian_104", View.scene.getHeroEffectAsset("effect_gzz_dian_104", 38));
        prefabDic.Add("effect_gzz_line_102", View.scene.getHeroEffectAsset("effect_gzz_line_102", 38));
        prefabDic.Add("effect_gzz_line_104", View.scene.getHeroEffectAsset("effect_gzz_line_104", 38));
    }

    /// <summary>
    /// Adds 13 entries with id 39 in _106, _109 and _189 forms; "effect_zgl_bin_106" has no form
    /// for the other numbers.
    /// </summary>
    public void prepareHeroEffect39()
    {
        prefabDic.Add("baozha_zgl_106", View.scene.getHeroEffectAsset("baozha_zgl_106", 39));
        prefabDic.Add("baozha_zgl_109", View.scene.getHeroEffectAsset("baozha_zgl_109", 39));
        prefabDic.Add("bullet_zgl_106", View.scene.getHeroEffectAsset("bullet_zgl_106", 39));
        prefabDic.Add("bullet_zgl_109", View.scene.getHeroEffectAsset("bullet_zgl_109", 39));
        prefabDic.Add("bullet_zgl_che_106", View.scene.getHeroEffectAsset("bullet_zgl_che_106", 39));
        prefabDic.Add("bullet_zgl_che_109", View.scene.getHeroEffectAsset("bullet_zgl_che_109", 39));
        prefabDic.Add("effect_zgl_beskil_109", View.scene.getHeroEffectAsset("effect_zgl_beskil_109", 39));
        prefabDic.Add("effect_zgl_beskil_106", View.scene.getHeroEffectAsset("effect_zgl_beskil_106", 39));
        prefabDic.Add("effect_zgl_bin_106", View.scene.getHeroEffectAsset("effect_zgl_bin_106", 39));
        prefabDic.Add("bullet_zgl_189", View.scene.getHeroEffectAsset("bullet_zgl_189", 39));
        prefabDic.Add("baozha_zgl_189", View.scene.getHeroEffectAsset("baozha_zgl_189", 39));
        prefabDic.Add("bullet_zgl_che_189", View.scene.getHeroEffectAsset("bullet_zgl_che_189", 39));
        prefabDic.Add("effect_zgl_beskil_189", View.scene.getHeroEffectAsset("effect_zgl_beskil_189", 39));
    }

    /// <summary>
    /// Adds 5 entries with id 40; in names such as "dczj110_baozha" the number sits before the
    /// underscore, and lookups must match that layout.
    /// </summary>
    public void prepareHeroEffect40()
    {
        prefabDic.Add("bullet_dczj", View.scene.getHeroEffectAsset("bullet_dczj", 40));
        prefabDic.Add("dczj110_baozha", View.scene.getHeroEffectAsset("dczj110_baozha", 40));
        prefabDic.Add("dczj110_area", View.scene.getHeroEffectAsset("dczj110_area", 40));
        prefabDic.Add("dczj113_baozha", View.scene.getHeroEffectAsset("dczj113_baozha", 40));
        prefabDic.Add("dczj113_area", View.scene.getHeroEffectAsset("dczj113_area", 40));

    }

    /// <summary>
    /// Adds 6 entries with id 41: a bullet and a skill bullet for each of _114, _116 and _177.
    /// </summary>
    public void prepareHeroEffect41()
    {
        prefabDic.Add("bullet_bq_114", View.scene.getHeroEffectAsset("bullet_bq_114", 41));
        prefabDic.Add("bullet_bq_116", View.scene.getHeroEffectAsset("bullet_bq_116", 41));
        prefabDic.Add("bullet_bq_177", View.scene.getHeroEffectAsset("bullet_bq_177", 41));
        prefabDic.Add("bullet_bq_skill_114", View.scene.getHeroEffectAsset("bullet_bq_skill_114", 41));
        prefabDic.Add("bullet_bq_skill_116", View.scene.getHeroEffectAsset("bullet_bq_skill_116", 41));
        prefabDic.Add("bullet_bq_skill_177", View.scene.getHeroEffectAsset("bullet_bq_skill_177", 41));
    }

    /// <summary>
    /// Adds a single entry with id 42.
    /// </summary>
    public void prepareHeroEffect42()
    {
        prefabDic.Add("bullet_tj", View.scene.getHeroEffectAsset("bullet_tj", 42));
    }

    /// <summary>
    /// Adds 11 entries with id 43 in _118, _122 and _239 forms; there is no bullet_jt_skill entry
    /// for _122.
    /// </summary>
    public void prepareHeroEffect43()
    {
        prefabDic.Add("bullet_jt_118", View.scene.getHeroEffectAsset("bullet_jt_118", 43));
        prefabDic.Add("bullet_jt_122", View.scene.getHeroEffectAsset("bullet_jt_122", 43));
        prefabDic.Add("bullet_jt_skill_118", View.scene.getHeroEffectAsset("bullet_jt_skill_118", 43));
        prefabDic.Add("effect_jt_skill_118", View.scene.getHeroEffectAsset("effect_jt_skill_118", 43));
        prefabDic.Add("effect_jt_skill_122", View.scene.getHeroEffectAsset("effect_jt_skill_122", 43));
        prefabDic.Add("effect_jt_skill_baozha_118", View.scene.getHeroEffectAsset("effect_jt_skill_baozha_118", 43));
        prefabDic.Add("effect_jt_skill_baozha_122", View.scene.getHeroEffectAsset("effect_jt_skill_baozha_122", 43));
        prefabDic.Add("bullet_jt_239", View.scene.getHeroEffectAsset("bullet_jt_239", 43));
        prefabDic.Add("bullet_jt_skill_239", View.scene.getHeroEffectAsset("bullet_jt_skill_239", 43));
        prefabDic.Add("effect_jt_skill_239", View.scene.getHeroEffectAsset("effect_jt_skill_239", 43));
        prefabDic.Add("effect_jt_skill_baozha_239", View.scene.getHeroEffectAsset("effect_jt_skill_baozha_239", 43));

    }
    /// <summary>
    /// Adds 14 entries with id 44; some numbered names use an underscore, like "bullet_lxb_125",
    /// and some do not, like "effect_lxb_bd125".
    /// </summary>
    public void prepareHeroEffect44()
    {
        prefabDic.Add("bullet_lxb_120", View.scene.getHeroEffectAsset("bullet_lxb_120", 44));
        prefabDic.Add("effect_lxb_bd", View.scene.getHeroEffectAsset("effect_lxb_bd", 44));
        prefabDic.Add("effect_lxb_huo", View.scene.getHeroEffectAsset("effect_lxb_huo", 44));
        prefabDic.Add("effect_lxb_qiu", View.scene.getHeroEffectAsset("effect_lxb_qiu", 44));
        prefabDic.Add("effect_lxb_skill_120", View.scene.getHeroEffectAsset("effect_lxb_skill_120", 44));
        prefabDic.Add("effect_lxb_huoAreaSelf", View.scene.getHeroEffectAsset("effect_lxb_huoAreaSelf", 44));
        prefabDic.Add("bullet_lxb_125", View.scene.getHeroEffectAsset("bullet_lxb_125", 44));
        prefabDic.Add("effect_lxb_bd125", View.scene.getHeroEffectAsset("effect_lxb_bd125", 44));
        prefabDic.Add("effect_lxb_skill_125", View.scene.getHeroEffectAsset("effect_lxb_skill_125", 44));
        prefabDic.Add("bullet_lxb_180", View.scene.getHeroEffectAsset("bullet_lxb_180", 44));
        prefabDic.Add("effect_lxb_bd180", View.scene.getHeroEffectAsset("effect_lxb_bd180", 44));
        prefabDic.Add("effect_lxb_skill_180", View.scene.getHeroEffectAsset("effect_lxb_skill_180", 44));
        prefabDic.Add("effect_lxb_huo180", View.scene.getHeroEffectAsset("effect_lxb_huo180", 44));
        prefabDic.Add("effect_lxb_huoAreaSelf180", View.scene.getHeroEffectAsset("effect_lxb_huoAreaSelf180", 44));
    }

    /// <summary>
    /// Adds 10 entries with id 45, in _123, _129 and _217 forms plus "nz_particle".
    /// </summary>
    public void prepareHeroEffect45()
    {
        prefabDic.Add("bullet_nz_123", View.scene.getHeroEffectAsset("bullet_nz_123", 45));
        prefabDic.Add("bullet_nz_129", View.scene.getHeroEffectAsset("bullet_nz_129", 45));
        prefabDic.Add("effect_jian_nz_123", View.scene.getHeroEffectAsset("effect_jian_nz_123", 45));
        prefabDic.Add("effect_jian_nz_129", View.scene.getHeroEffectAsset("effect_jian_nz_129", 45));
        prefabDic.Add("effect_jian_nz_123_1", View.scene.getHeroEffectAsset("effect_jian_nz_123_1", 45));
        prefabDic.Add("effect_jian_nz_129_1", View.scene.getHeroEffectAsset("effect_jian_nz_129_1", 45));
        prefabDic.Add("nz_particle", View.scene.getHeroEffectAsset("nz_particle", 45));
        prefabDic.Add("bullet_nz_217", View.scene.getHeroEffectAsset("bullet_nz_217", 45));
        prefabDic.Add("effect_jian_nz_217", View.scene.getHeroEffectAsset("effect_jian_nz_217", 45));
        prefabDic.Add("effect_jian_nz_217_1", View.scene.getHeroEffectAsset("effect_jian_nz_217_1", 45));
    }

    /// <summary>
    /// Adds 20 entries with id 46 for 126, 132 and 224; the 132 set has no Area entry, unlike the
    /// other two.
    /// </summary>
    public void prepareHeroEffect46()
    {
        prefabDic.Add("bullet_lxs_126", View.scene.getHeroEffectAsset("bullet_lxs_126", 46));
        prefabDic.Add("bullet126_skill1", View.scene.getHeroEffectAsset("bullet126_skill1", 46));
        prefabDic.Add("bullet126_skill2", View.scene.getHeroEffectAsset("bullet126_skill2", 46));
        prefabDic.Add("bullet126_skill3", View.scene.getHeroEffectAsset("bullet126_skill3", 46));
        prefabDic.Add("lxs126Area", View.scene.getHeroEffectAsset("lxs126Area", 46));
        prefabDic.Add("lxs126Buff1", View.scene.getHeroEffectAsset("lxs126Buff1", 46));
        prefabDic.Add("lxs126Buff2", View.scene.getHeroEffectAsset("lxs126Buff2", 46));
        prefabDic.Add("bullet_lxs132", View.scene.getHeroEffectAsset("bullet_lxs132", 46));
        prefabDic.Add("bullet132_skill1", View.scene.getHeroEffectAsset("bullet132_skill1", 46));
        prefabDic.Add("bullet132_skill2", View.scene.getHeroEffectAsset("bullet132_skill2", 46));
        prefabDic.Add("bullet132_skill3", View.scene.getHeroEffectAsset("bullet132_skill3", 46));
        prefabDic.Add("lxs132Buff1", View.scene.getHeroEffectAsset("lxs132Buff1", 46));
        prefabDic.Add("lxs132Buff2", View.scene.getHeroEffectAsset("lxs132Buff2", 46));
        prefabDic.Add("bullet_lxs_224", View.scene.getHeroEffectAsset("bullet_lxs_224", 46));
        prefabDic.Add("bullet224_skill1", View.scene.getHeroEffectAsset("bullet224_skill1", 46));
        prefabDic.Add("bullet224_skill2", View.scene.getHeroEffectAsset("bullet224_skill2", 46));
        prefabDic.Add("bullet224_skill3", View.scene.getHeroEffectAsset("bullet224_skill3", 46));
        prefabDic.Add("lxs224Area", View.scene.getHeroEffectAsset("lxs224Area", 46));
        prefabDic.Add("lxs224Buff1", View.scene.getHeroEffectAsset("lxs224Buff1", 46));
        prefabDic.Add("lxs224Buff2", View.scene.getHeroEffectAsset("lxs224Buff2", 46));
    }

    /// <summary>
    /// Adds 9 entries with id 47: three stems, each in _130, _133 and _216 forms.
    /// </summary>
    public void prepareHeroEffect47()
    {
        prefabDic.Add("bullet_jcdp_130", View.scene.getHeroEffectAsset("bullet_jcdp_130", 47));
        prefabDic.Add("bullet_jcdp_133", View.scene.getHeroEffectAsset("bullet_jcdp_133", 47));
        prefabDic.Add("bullet_jcdp_216", View.scene.getHeroEffectAsset("bullet_jcdp_216", 47));
        prefabDic.Add("bullet_skill_jcdp_130", View.scene.getHeroEffectAsset("bullet_skill_jcdp_130", 47));
        prefabDic.Add("bullet_skill_jcdp_133", View.scene.getHeroEffectAsset("bullet_skill_jcdp_133", 47));
        prefabDic.Add("bullet_skill_jcdp_216", View.scene.getHeroEffectAsset("bullet_skill_jcdp_216", 47));
        prefabDic.Add("bullet_skill2_jcdp_130", View.scene.getHeroEffectAsset("bullet_skill2_jcdp_130", 47));
        prefabDic.Add("bullet_skill2_jcdp_133", View.scene.getHeroEffectAsset("bullet_skill2_jcdp_133", 47));
        prefabDic.Add("bullet_skill2_jcdp_216", View.scene.getHeroEffectAsset("bullet_skill2_jcdp_216", 47));
    }

    /// <summary>
    /// Adds 7 entries with id 48; only the 131 set has the blood effect.
    /// </summary>
    public void prepareHeroEffect48()
    {
        prefabDic.Add("bullet_tanshen131", View.scene.getHeroEffectAsset("bullet_tanshen131", 48));
        prefabDic.Add("effect_tanshen_foyunDi131", View.scene.getHeroEffectAsset("effect_tanshen_foyunDi131", 48));
        prefabDic.Add("effect_tanshen_blood131", View.scene.getHeroEffectAsset("effect_tanshen_blood131", 48));
        prefabDic.Add("effect_tanshendun131", View.scene.getHeroEffectAsset("effect_tanshendun131", 48));
        prefabDic.Add("bullet_tanshen134", View.scene.getHeroEffectAsset("bullet_tanshen134", 48));
        prefabDic.Add("effect_tanshen_foyunDi134", View.scene.getHeroEffectAsset("effect_tanshen_foyunDi134", 48));
        prefabDic.Add("effect_tanshendun134", View.scene.getHeroEffectAsset("effect_tanshendun134", 48));
    }

    /// <summary>
    /// Adds 11 entries with id 49; the 136 set has no selectTarget entry, while 135 has one.
    /// </summary>
    public void prepareHeroEffect49()
    {
        prefabDic.Add("bullet_xhdd135", View.scene.getHeroEffectAsset("bullet_xhdd135", 49));
        prefabDic.Add("effect_xhddj_boom135", View.scene.getHeroEffectAsset("effect_xhddj_boom135", 49));
        prefabDic.Add("bullet_daodan135", View.scene.getHeroEffectAsset("bullet_daodan135", 49));
        prefabDic.Add("bullet_daodanRotate135", View.scene.getHeroEffectAsset("bullet_daodanRotate135", 49));
        prefabDic.Add("bullet_daodan_2_135", View.scene.getHeroEffectAsset("bullet_daodan_2_135", 49));
        prefabDic.Add("effect_selectTarget_xhddj_135", View.scene.getHeroEffectAsset("effect_selectTarget_xhddj_135", 49));
        prefabDic.Add("bullet_xhdd136", View.scene.getHeroEffectAsset("bullet_xhdd136", 49));
        prefabDic.Add("effect_xhddj_boom136", View.scene.getHeroEffectAsset("effect_xhddj_boom136", 49));
        prefabDic.Add("bullet_daodan136", View.scene.getHeroEffectAsset("bullet_daodan136", 49));
        prefabDic.Add("bullet_daodanRotate136", View.scene.getHeroEffectAsset("bullet_daodanRotate136", 49));
        prefabDic.Add("bullet_daodan_2_136", View.scene.getHeroEffectAsset("bullet_daodan_2_136", 49));
    }

    /// <summary>
    /// Adds 10 entries with id 50; 138 has only its bullet and kickBoom, while 137 and 211 have all
    /// four stems.
    /// </summary>
    public void prepareHeroEffect50()
    {
        prefabDic.Add("bullet_bpll137", View.scene.getHeroEffectAsset("bullet_bpll137", 50));
        prefabDic.Add("bullet_bpll138", View.scene.getHeroEffectAsset("bullet_bpll138", 50));
        prefabDic.Add("bullet_bpll211", View.scene.getHeroEffectAsset("bullet_bpll211", 50));
        prefabDic.Add("bullet_baozhao_bpll137", View.scene.getHeroEffectAsset("bullet_baozhao_bpll137", 50));
        prefabDic.Add("bullet_baozhao_bpll211", View.scene.getHeroEffectAsset("bullet_baozhao_bpll211", 50));
        prefabDic.Add("skill_baozhao_bpll137", View.scene.getHeroEffectAsset("skill_baozhao_bpll137", 50));
        prefabDic.Add("skill_baozhao_bpll211", View.scene.getHeroEffectAsset("skill_baozhao_bpll211", 50));
        prefabDic.Add("kickBoom_bpll137", View.scene.getHeroEffectAsset("kickBoom_bpll137", 50));
        prefabDic.Add("kickBoom_bpll138", View.scene.getHeroEffectAsset("kickBoom_bpll138", 50));
        prefabDic.Add("kickBoom_bpll211", View.scene.getHeroEffectAsset("kickBoom_bpll211", 50));
    }

    /// <summary>
    /// Adds 12 entries with id 51: four stems, each in 139, 144 and 168 forms.
    /// </summary>
    public void prepareHeroEffect51()
    {
        prefabDic.Add("bullet_lqs139", View.scene.getHeroEffectAsset("bullet_lqs139", 51));
        prefabDic.Add("effect_huolong139", View.scene.getHeroEffectAsset("effect_huolong139", 51));
        prefabDic.Add("effect_shuilong139", View.scene.getHeroEffectAsset("effect_shuilong139", 51));
        prefabDic.Add("effect_doubleLong139", View.scene.getHeroEffectAsset("effect_doubleLong139", 51));
        prefabDic.Add("bullet_lqs144", View.scene.getHeroEffectAsset("bullet_lqs144", 51));
        prefabDic.Add("effect_huolong144", View.scene.getHeroEffectAsset("effect_huolong144", 51));
        prefabDic.Add("effect_shuilong144", View.scene.getHeroEffectAsset("effect_shuilong144", 51));
        prefabDic.Add("effect_doubleLong144", View.scene.getHeroEffectAsset("effect_doubleLong144", 51));
        prefabDic.Add("bullet_lqs168", View.scene.getHeroEffectAsset("bullet_lqs168", 51));
        prefabDic.Add("effect_huolong168", View.scene.getHeroEffectAsset("effect_huolong168", 51));
        prefabDic.Add("effect_shuilong168", View.scene.getHeroEffectAsset("effect_shuilong168", 51));
        prefabDic.Add("effect_doubleLong168", View.scene.getHeroEffectAsset("effect_doubleLong168", 51));
    }

    /// <summary>
    /// Adds 11 entries with id 52: one selectTarget entry plus five stems in _141 and _142 forms.
    /// </summary>
    public void prepareHeroEffect52()
    {
        prefabDic.Add("effect_selectTarget_tpys", View.scene.getHeroEffectAsset("effect_selectTarget_tpys", 52));
        prefabDic.Add("baozha_stone_141", View.scene.getHeroEffectAsset("baozha_stone_141", 52));
        prefabDic.Add("baozha_stone_142", View.scene.getHeroEffectAsset("baozha_stone_142", 52));
        prefabDic.Add("bullet_zbj_141", View.scene.getHeroEffectAsset("bullet_zbj_141", 52));
        prefabDic.Add("bullet_zbj_142", View.scene.getHeroEffectAsset("bullet_zbj_142", 52));
        prefabDic.Add("effect_zbj_141", View.scene.getHeroEffectAsset("effect_zbj_141", 52));
        prefabDic.Add("effect_zbj_142", View.scene.getHeroEffectAsset("effect_zbj_142", 52));
        prefabDic.Add("bullet_stone_141", View.scene.getHeroEffectAsset("bullet_stone_141", 52));
        prefabDic.Add("bullet_stone_142", View.scene.getHeroEffectAsset("bullet_stone_142", 52));
        prefabDic.Add("baozha_stone_db_141", View.scene.getHeroEffectAsset("baozha_stone_db_141", 52));
        prefabDic.Add("baozha_stone_db_142", View.scene.getHeroEffectAsset("baozha_stone_db_142", 52));
    }

    /// <summary>
    /// Adds 9 entries with id 53: three stems in 143, 145 and 191 forms, with the PlayEffect names
    /// spelled in upper-case "QS".
    /// </summary>
    public void prepareHeroEffect53()
    {
        prefabDic.Add("bullet_qs143", View.scene.getHeroEffectAsset("bullet_qs143", 53));
        prefabDic.Add("PlayEffect_QS143", View.scene.getHeroEffectAsset("PlayEffect_QS143", 53));
        prefabDic.Add("skillBullet_qs143", View.scene.getHeroEffectAsset("skillBullet_qs143", 53));
        prefabDic.Add("bullet_qs145", View.scene.getHeroEffectAsset("bullet_qs145", 53));
        prefabDic.Add("PlayEffect_QS145", View.scene.getHeroEffectAsset("PlayEffect_QS145", 53));
        prefabDic.Add("skillBullet_qs145", View.scene.getHeroEffectAsset("skillBullet_qs145", 53));
        prefabDic.Add("bullet_qs191", View.scene.getHeroEffectAsset("bullet_qs191", 53));
        prefabDic.Add("PlayEffect_QS191", View.scene.getHeroEffectAsset("PlayEffect_QS191", 53));
        prefabDic.Add("skillBullet_qs191", View.scene.getHeroEffectAsset("skillBullet_qs191", 53));
    }

    /// <summary>
    /// Adds 12 entries with id 54: four stems in 146, 148 and 191 forms. Keys such as
    /// "Effect_compass_SHDS146" mix cases, and lookups must match case exactly.
    /// </summary>
    public void prepareHeroEffect54()
    {
        prefabDic.Add("bullet_shds146", View.scene.getHeroEffectAsset("bullet_shds146", 54));
        prefabDic.Add("Effect_compass_SHDS146", View.scene.getHeroEffectAsset("Effect_compass_SHDS146", 54));
        prefabDic.Add("Effect_infect_SHDS146", View.scene.getHeroEffectAsset("Effect_infect_SHDS146", 54));
        prefabDic.Add("skillBullet_shds146", View.scene.getHeroEffectAsset("skillBullet_shds146", 54));
        prefabDic.Add("bullet_shds148", View.scene.getHeroEffectAsset("bullet_shds148", 54));
        prefabDic.Add("Effect_compass_SHDS148", View.scene.getHeroEffectAsset("Effect_compass_SHDS148", 54));
        prefabDic.Add("Effect_infect_SHDS148", View.scene.getHeroEffectAsset("Effect_infect_SHDS148", 54));
        prefabDic.Add("skillBullet_shds148", View.scene.getHeroEffectAsset("skillBullet_shds148", 54));
        prefabDic.Add("bullet_shds191", View.scene.getHeroEffectAsset("bullet_shds191", 54));
        prefabDic.Add("Effect_compass_SHDS191", View.scene.getHeroEffectAsset("Effect_compass_SHDS191", 54));
        prefabDic.Add("Effect_infect_SHDS191", View.scene.getHeroEffectAsset("Effect_infect_SHDS191", 54));
        prefabDic.Add("skillBullet_shds191", View.scene.getHeroEffectAsset("skillBullet_shds191", 54));
    }

    /// <summary>
    /// Adds 13 entries with id 56 for 150 and 152; "effect_angelLine_Angel150" has no 152 form, and
    /// "Effect_areaEffect_Angel150" and "effect_areaEffect150" are distinct keys.
    /// </summary>
    public void prepareHeroEffect56()
    {
        prefabDic.Add("bullet_angel150", View.scene.getHeroEffectAsset("bullet_angel150", 56));
        prefabDic.Add("bullet_skill150", View.scene.getHeroEffectAsset("bullet_skill150", 56));
        prefabDic.Add("Effect_areaEffect_Angel150", View.scene.getHeroEffectAsset("Effect_areaEffect_Angel150", 56));
        prefabDic.Add("effect_areaEffect150", View.scene.getHeroEffectAsset("effect_areaEffect150", 56));
        prefabDic.Add("effect_angelLine_Angel150", View.scene.getHeroEffectAsset("effect_angelLine_Angel150", 56));
        prefabDic.Add("Effect_wudi_Angel150", View.scene.getHeroEffectAsset("Effect_wudi_Angel150", 56));
        prefabDic.Add("Effect_clock_Angel150", View.scene.getHeroEffectAsset("Effect_clock_Angel150", 56));
        prefabDic.Add("bullet_angel152", View.scene.getHeroEffectAsset("bullet_angel152", 56));
        prefabDic.Add("bullet_skill152", View.scene.getHeroEffectAsset("bullet_skill152", 56));
        prefabDic.Add("Effect_areaEffect_Angel152", View.scene.getHeroEffectAsset("Effect_areaEffect_Angel152", 56));
        prefabDic.Add("effect_areaEffect152", View.scene.getHeroEffectAsset("effect_areaEffect152", 56));
        prefabDic.Add("Effect_wudi_Angel152", View.scene.getHeroEffectAsset("Effect_wudi_Angel152", 56));
        prefabDic.Add("Effect_clock_Angel152", View.scene.getHeroEffectAsset("Effect_clock_Angel152", 56));
    }

    /// <summary>
    /// Adds 10 entries with id 63: two names each for 169 and 172, and six for 231.
    /// </summary>
    public void prepareHeroEffect63()
    {
        prefabDic.Add("bullet_monk169", View.scene.getHeroEffectAsset("bullet_monk169", 63));
        prefabDic.Add("Effect_monkBeSkill169", View.scene.getHeroEffectAsset("Effect_monkBeSkill169", 63));
        prefabDic.Add("bullet_monk172", View.scene.getHeroEffectAsset("bullet_monk172", 63));
        prefabDic.Add("Effect_monkBeSkill172", View.scene.getHeroEffectAsset("Effect_monkBeSkill172", 63));
        prefabDic.Add("bullet_monk231", View.scene.getHeroEffectAsset("bullet_monk231", 63));
        prefabDic.Add("effect_hitWall231", View.scene.getHeroEffectAsset("effect_hitWall231", 63));
        prefabDic.Add("Effect_monkBeSkill231", View.scene.getHeroEffectAsset("Effect_monkBeSkill231", 63));
        prefabDic.Add("effect_skill3EffectFront231", View.scene.getHeroEffectAsset("effect_skill3EffectFront231", 63));
        prefabDic.Add("effect_skill3EffectBack231", View.scene.getHeroEffectAsset("effect_skill3EffectBack231", 63));
        prefabDic.Add("effect_skill1EffectBack231", View.scene.getHeroEffectAsset("effect_skill1EffectBack231", 63));

    }

    /// <summary>
    /// Adds 6 entries with id 62: three stems in 167 and 170 forms.
    /// </summary>
    public void prepareHeroEffect62()
    {
        prefabDic.Add("bullet_sailMaster167", View.scene.getHeroEffectAsset("bullet_sailMaster167", 62));
        prefabDic.Add("bullet_sailMasterSkill167", View.scene.getHeroEffectAsset("bullet_sailMasterSkill167", 62));
        prefabDic.Add("effect_areaEffect167", View.scene.getHeroEffectAsset("effect_areaEffect167", 62));
        prefabDic.Add("bullet_sailMaster170", View.scene.getHeroEffectAsset("bullet_sailMaster170", 62));
        prefabDic.Add("bullet_sailMasterSkill170", View.scene.getHeroEffectAsset("bullet_sailMasterSkill170", 62));
        prefabDic.Add("effect_areaEffect170", View.scene.getHeroEffectAsset("effect_areaEffect170", 62));
    }

    /// <summary>
    /// Adds 6 entries with id 67; "ZhaoYun176EffectSign" carries 176 while the other names in its
    /// group carry 175.
    /// </summary>
    public void prepareHeroEffect67()
    {
        prefabDic.Add("bullet_zhaoYun175", View.scene.getHeroEffectAsset("bullet_zhaoYun175", 67));
        prefabDic.Add("skillBullet_zhaoyun175", View.scene.getHeroEffectAsset("skillBullet_zhaoyun175", 67));
        prefabDic.Add("ZhaoYun176EffectSign", View.scene.getHeroEffectAsset("ZhaoYun176EffectSign", 67));
        prefabDic.Add("bullet_zhaoYun183", View.scene.getHeroEffectAsset("bullet_zhaoYun183", 67));
        prefabDic.Add("skillBullet_zhaoyun183", View.scene.getHeroEffectAsset("skillBullet_zhaoyun183", 67));
        prefabDic.Add("ZhaoYun183EffectSign", View.scene.getHeroEffectAsset("ZhaoYun183EffectSign", 67));
    }

    /// <summary>
    /// Adds 12 entries with id 69 in three groups of four, for 186, 187 and 213, matching stem for
    /// stem.
    /// </summary>
    public void prepareHeroEffect69()
    {
        prefabDic.Add("bullet_iceHunter186", View.scene.getHeroEffectAsset("bullet_iceHunter186", 69));
        prefabDic.Add("effect_iceHunter186AreaEffectAppearBg", View.scene.getHeroEffectAsset("effect_iceHunter186AreaEffectAppearBg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectCircle186Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectCircle186Bg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectExplore186Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectExplore186Bg", 69));

        // Second group of four, for 187.
        prefabDic.Add("bullet_iceHunter187", View.scene.getHeroEffectAsset("bullet_iceHunter187", 69));
        prefabDic.Add("effect_iceHunter187AreaEffectAppearBg", View.scene.getHeroEffectAsset("effect_iceHunter187AreaEffectAppearBg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectCircle187Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectCircle187Bg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectExplore187Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectExplore187Bg", 69));

        // Third group of four, for 213.
        prefabDic.Add("bullet_iceHunter213", View.scene.getHeroEffectAsset("bullet_iceHunter213", 69));
        prefabDic.Add("effect_iceHunter213AreaEffectAppearBg", View.scene.getHeroEffectAsset("effect_iceHunter213AreaEffectAppearBg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectCircle213Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectCircle213Bg", 69));
        prefabDic.Add("effect_iceHunterAreaEffectExplore213Bg", View.scene.getHeroEffectAsset("effect_iceHunterAreaEffectExplore213Bg", 69));
    }

    /// <summary>
    /// Adds 22 entries with id 70 in three groups, for 190, 193 and 207; the 207 group has one
    /// extra key, "effect_skillFireSeaSoldier207".
    /// </summary>
    public void prepareHeroEffect70()
    {
        prefabDic.Add("bullet_seaSoldier190", View.scene.getHeroEffectAsset("bullet_seaSoldier190", 70));
        prefabDic.Add("collide1_seaSoldier190", View.scene.getHeroEffectAsset("collide1_seaSoldier190", 70));
        prefabDic.Add("collide2_seaSoldier190", View.scene.getHeroEffectAsset("collide2_seaSoldier190", 70));
        prefabDic.Add("bullet_skillSeaSoldier190", View.scene.getHeroEffectAsset("bullet_skillSeaSoldier190", 70));
        prefabDic.Add("effect_hit_SeaSoldier190", View.scene.getHeroEffectAsset("effect_hit_SeaSoldier190", 70));
        prefabDic.Add("effect_skill_SeaSolier190", View.scene.getHeroEffectAsset("effect_skill_SeaSolier190", 70));
        prefabDic.Add("effect_skillExploreSeaSoldier190", View.scene.getHeroEffectAsset("effect_skillExploreSeaSoldier190", 70));

        // Second group of seven, for 193, with the same stems as the 190 group.
        prefabDic.Add("bullet_seaSoldier193", View.scene.getHeroEffectAsset("bullet_seaSoldier193", 70));
        prefabDic.Add("collide1_seaSoldier193", View.scene.getHeroEffectAsset("collide1_seaSoldier193", 70));
        prefabDic.Add("collide2_seaSoldier193", View.scene.getHeroEffectAsset("collide2_seaSoldier193", 70));
        prefabDic.Add("bullet_skillSeaSoldier193", View.scene.getHeroEffectAsset("bullet_skillSeaSoldier193", 70));
        prefabDic.Add("effect_hit_SeaSoldier193", View.scene.getHeroEffectAsset("effect_hit_SeaSoldier193", 70));
        prefabDic.Add("effect_skill_SeaSolier193", View.scene.getHeroEffectAsset("effect_skill_SeaSolier193", 70));
        prefabDic.Add("effect_skillExploreSeaSoldier193", View.scene.getHeroEffectAsset("effect_skillExploreSeaSoldier193", 70));

        // Third group, for 207: the same seven stems plus the skillFire entry.
        prefabDic.Add("bullet_seaSoldier207", View.scene.getHeroEffectAsset("bullet_seaSoldier207", 70));
        prefabDic.Add("collide1_seaSoldier207", View.scene.getHeroEffectAsset("collide1_seaSoldier207", 70));
        prefabDic.Add("collide2_seaSoldier207", View.scene.getHeroEffectAsset("collide2_seaSoldier207", 70));
        prefabDic.Add("bullet_skillSeaSoldier207", View.scene.getHeroEffectAsset("bullet_skillSeaSoldier207", 70));
        prefabDic.Add("effect_hit_SeaSoldier207", View.scene.getHeroEffectAsset("effect_hit_SeaSoldier207", 70));
        prefabDic.Add("effect_skill_SeaSolier207", View.scene.getHeroEffectAsset("effect_skill_SeaSolier207", 70));
        prefabDic.Add("effect_skillExploreSeaSoldier207", View.scene.getHeroEffectAsset("effect_skillExploreSeaSoldier207", 70));
        prefabDic.Add("effect_skillFireSeaSoldier207", View.scene.getHeroEffectAsset("effect_skillFireSeaSoldier207", 70));
    }

    /// <summary>
    /// Adds 12 entries with id 71: two matching groups of six, for 192 and 198.
    /// </summary>
    public void prepareHeroEffect71()
    {
        prefabDic.Add("bullet_wolvesdoc192", View.scene.getHeroEffectAsset("bullet_wolvesdoc192", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc192_1", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc192_1", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc192_2", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc192_2", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc192_3", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc192_3", 71));
        prefabDic.Add("Effect_skill2_wolvesDoc192", View.scene.getHeroEffectAsset("Effect_skill2_wolvesDoc192", 71));
        prefabDic.Add("skillBullet_wolveDoc192", View.scene.getHeroEffectAsset("skillBullet_wolveDoc192", 71));

        // Second group of six, for 198.
        prefabDic.Add("bullet_wolvesdoc198", View.scene.getHeroEffectAsset("bullet_wolvesdoc198", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc198_1", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc198_1", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc198_2", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc198_2", 71));
        prefabDic.Add("Effect_bloodKnife_wolvesDoc198_3", View.scene.getHeroEffectAsset("Effect_bloodKnife_wolvesDoc198_3", 71));
        prefabDic.Add("Effect_skill2_wolvesDoc198", View.scene.getHeroEffectAsset("Effect_skill2_wolvesDoc198", 71));
        prefabDic.Add("skillBullet_wolveDoc198", View.scene.getHeroEffectAsset("skillBullet_wolveDoc198", 71));
    }

    /// <summary>
    /// Adds 12 entries with id 75: two matching groups of six, for 215 and 219.
    /// </summary>
    public void prepareHeroEffect75()
    {
        prefabDic.Add("bullet_guanYu215", View.scene.getHeroEffectAsset("bullet_guanYu215", 75));
        prefabDic.Add("bulletExplore_guanyu215", View.scene.getHeroEffectAsset("bulletExplore_guanyu215", 75));
        prefabDic.Add("generalidleEnemy_guanyu215", View.scene.getHeroEffectAsset("generalidleEnemy_guanyu215", 75));
        prefabDic.Add("generalidleFriend_guanyu215", View.scene.getHeroEffectAsset("generalidleFriend_guanyu215", 75));
        prefabDic.Add("generalidleMy_guanyu215", View.scene.getHeroEffectAsset("generalidleMy_guanyu215", 75));
        prefabDic.Add("wushuangBuff_guanyu215", View.scene.getHeroEffectAsset("wushuangBuff_guanyu215", 75));

        // Second group of six, for 219.
        prefabDic.Add("bullet_guanYu219", View.scene.getHeroEffectAsset("bullet_guanYu219", 75));
        prefabDic.Add("bulletExplore_guanyu219", View.scene.getHeroEffectAsset("bulletExplore_guanyu219", 75));
        prefabDic.Add("generalidleEnemy_guanyu219", View.scene.getHeroEffectAsset("generalidleEnemy_guanyu219", 75));
        prefabDic.Add("generalidleFriend_guanyu219", View.scene.getHeroEffectAsset("generalidleFriend_guanyu219", 75));
        prefabDic.Add("generalidleMy_guanyu219", View.scene.getHeroEffectAsset("generalidleMy_guanyu219", 75));
        prefabDic.Add("wushuangBuff_guanyu219", View.scene.getHeroEffectAsset("wushuangBuff_guanyu219", 75));

    }

    /// <summary>
    /// Adds 16 entries with id 76: eight stems, each in 220 and 221 forms, listed in pairs rather
    /// than as two blocks.
    /// </summary>
    public void prepareHeroEffect76()
    {
        prefabDic.Add("bullet_hmzq220", View.scene.getHeroEffectAsset("bullet_hmzq220", 76));
        prefabDic.Add("bullet_hmzq221", View.scene.getHeroEffectAsset("bullet_hmzq221", 76));
        prefabDic.Add("Effect_hmzqAppearEffectBack220", View.scene.getHeroEffectAsset("Effect_hmzqAppearEffectBack220", 76));
        prefabDic.Add("Effect_hmzqAppearEffectBack221", View.scene.getHeroEffectAsset("Effect_hmzqAppearEffectBack221", 76));
        prefabDic.Add("Effect_hmzqFireEffectRepeat220", View.scene.getHeroEffectAsset("Effect_hmzqFireEffectRepeat220", 76));
        prefabDic.Add("Effect_hmzqFireEffectRepeat221", View.scene.getHeroEffectAsset("Effect_hmzqFireEffectRepeat221", 76));
        prefabDic.Add("Effect_hmzqFireEffectStart220", View.scene.getHeroEffectAsset("Effect_hmzqFireEffectStart220", 76));
        prefabDic.Add("Effect_hmzqFireEffectStart221", View.scene.getHeroEffectAsset("Effect_hmzqFireEffectStart221", 76));
        prefabDic.Add("Effect_hmzqFloor220", View.scene.getHeroEffectAsset("Effect_hmzqFloor220", 76));
        prefabDic.Add("Effect_hmzqFloor221", View.scene.getHeroEffectAsset("Effect_hmzqFloor221", 76));
        prefabDic.Add("Effect_hmzqFloorEffectBack220", View.scene.getHeroEffectAsset("Effect_hmzqFloorEffectBack220", 76));
        prefabDic.Add("Effect_hmzqFloorEffectBack221", View.scene.getHeroEffectAsset("Effect_hmzqFloorEffectBack221", 76));
        prefabDic.Add("Effect_hmzqHitWall220", View.scene.getHeroEffectAsset("Effect_hmzqHitWall220", 76));
        prefabDic.Add("Effect_hmzqHitWall221", View.scene.getHeroEffectAsset("Effect_hmzqHitWall221", 76));
        prefabDic.Add("Effect_skill2Effect_hmzq220", View.scene.getHeroEffectAsset("Effect_skill2Effect_hmzq220", 76));
        prefabDic.Add("Effect_skill2Effect_hmzq221", View.scene.getHeroEffectAsset("Effect_skill2Effect_hmzq221", 76));
    }

    /// <summary>
    /// Adds 22 entries with id 77: ten 223 names, then twelve 225 names in which the bullet and the
    /// skillArrow are each split into two numbered entries.
    /// </summary>
    public void prepareHeroEffect77()
    {
        prefabDic.Add("bullet_JiangZiya223", View.scene.getHeroEffectAsset("bullet_JiangZiya223", 77));
        prefabDic.Add("effect_Area_JiangZiya223", View.scene.getHeroEffectAsset("effect_Area_JiangZiya223", 77));
        prefabDic.Add("effect_Di_JiangZiya223", View.scene.getHeroEffectAsset("effect_Di_JiangZiya223", 77));
        prefabDic.Add("effect_Ren_JiangZiya223", View.scene.getHeroEffectAsset("effect_Ren_JiangZiya223", 77));
        prefabDic.Add("effect_ScollCircleBack_JiangZiya223", View.scene.getHeroEffectAsset("effect_ScollCircleBack_JiangZiya223", 77));
        prefabDic.Add("effect_ScrollOpenBack_JiangZiya223", View.scene.getHeroEffectAsset("effect_ScrollOpenBack_JiangZiya223", 77));
        prefabDic.Add("effect_SwordAppear_JiangZiya223", View.scene.getHeroEffectAsset("effect_SwordAppear_JiangZiya223", 77));
        prefabDic.Add("effect_SwordCircleBack_JiangZiya223", View.scene.getHeroEffectAsset("effect_SwordCircleBack_JiangZiya223", 77));
        prefabDic.Add("effect_Tian_JiangZiya223", View.scene.getHeroEffectAsset("effect_Tian_JiangZiya223", 77));
        prefabDic.Add("bullet_skillArrow_JiangZiya223", View.scene.getHeroEffectAsset("bullet_skillArrow_JiangZiya223", 77));

        // Second group; "bullet_JiangZiya1_225" and "bullet_JiangZiya2_225" take the place of the
        // single 223 bullet.
        prefabDic.Add("bullet_JiangZiya1_225", View.scene.getHeroEffectAsset("bullet_JiangZiya1_225", 77));
        prefabDic.Add("bullet_JiangZiya2_225", View.scene.getHeroEffectAsset("bullet_JiangZiya2_225", 77));
        prefabDic.Add("effect_Area_JiangZiya225", View.scene.getHeroEffectAsset("effect_Area_JiangZiya225", 77));
        prefabDic.Add("effect_Di_JiangZiya225", View.scene.getHeroEffectAsset("effect_Di_JiangZiya225", 77));
        prefabDic.Add("effect_Ren_JiangZiya225", View.scene.getHeroEffectAsset("effect_Ren_JiangZiya225", 77));
        prefabDic.Add("effect_ScollCircleBack_JiangZiya225", View.scene.getHeroEffectAsset("effect_ScollCircleBack_JiangZiya225", 77));
        prefabDic.Add("effect_ScrollOpenBack_JiangZiya225", View.scene.getHeroEffectAsset("effect_ScrollOpenBack_JiangZiya225", 77));
        prefabDic.Add("effect_SwordAppear_JiangZiya225", View.scene.getHeroEffectAsset("effect_SwordAppear_JiangZiya225", 77));
        prefabDic.Add("effect_SwordCircleBack_JiangZiya225", View.scene.getHeroEffectAsset("effect_SwordCircleBack_JiangZiya225", 77));
        prefabDic.Add("effect_Tian_JiangZiya225", View.scene.getHeroEffectAsset("effect_Tian_JiangZiya225", 77));
        prefabDic.Add("bullet_skillArrow1_JiangZiya225", View.scene.getHeroEffectAsset("bullet_skillArrow1_JiangZiya225", 77));
        prefabDic.Add("bullet_skillArrow2_JiangZiya225", View.scene.getHeroEffectAsset("bullet_skillArrow2_JiangZiya225", 77));
    }

    /// <summary>
    /// Adds 16 entries with id 78: two matching groups of eight, for 229 and 230.
    /// </summary>
    public void prepareHeroEffect78()
    {
        prefabDic.Add("bullet_huaMulan229", View.scene.getHeroEffectAsset("bullet_huaMulan229", 78));
        prefabDic.Add("effct_huaMulanFalconAppearBack229", View.scene.getHeroEffectAsset("effct_huaMulanFalconAppearBack229", 78));
        prefabDic.Add("effect_huaMulanFalconFlyBack229", View.scene.getHeroEffectAsset("effect_huaMulanFalconFlyBack229", 78));
        prefabDic.Add("effect_huaMulanPlumage229", View.scene.getHeroEffectAsset("effect_huaMulanPlumage229", 78));
        prefabDic.Add("effect_huaMulanPlumageAppear229", View.scene.getHeroEffectAsset("effect_huaMulanPlumageAppear229", 78));
        prefabDic.Add("effect_huaMulanTornadoAppear229", View.scene.getHeroEffectAsset("effect_huaMulanTornadoAppear229", 78));
        prefabDic.Add("effect_huaMulanTornadoCircle229", View.scene.getHeroEffectAsset("effect_huaMulanTornadoCircle229", 78));
        prefabDic.Add("effect_huaMulanFalconAttack229", View.scene.getHeroEffectAsset("effect_huaMulanFalconAttack229", 78));

        // Second group of eight, for 230.
        prefabDic.Add("bullet_huaMulan230", View.scene.getHeroEffectAsset("bullet_huaMulan230", 78));
        prefabDic.Add("effct_huaMulanFalconAppearBack230", View.scene.getHeroEffectAsset("effct_huaMulanFalconAppearBack230", 78));
        prefabDic.Add("effect_huaMulanFalconFlyBack230", View.scene.getHeroEffectAsset("effect_huaMulanFalconFlyBack230", 78));
        prefabDic.Add("effect_huaMulanPlumage230", View.scene.getHeroEffectAsset("effect_huaMulanPlumage230", 78));
        prefabDic.Add("effect_huaMulanPlumageAppear230", View.scene.getHeroEffectAsset("effect_huaMulanPlumageAppear230", 78));
        prefabDic.Add("effect_huaMulanTornadoAppear230", View.scene.getHeroEffectAsset("effect_huaMulanTornadoAppear230", 78));
        prefabDic.Add("effect_huaMulanTornadoCircle230", View.scene.getHeroEffectAsset("effect_huaMulanTornadoCircle230", 78));
        prefabDic.Add("effect_huaMulanFalconAttack230", View.scene.getHeroEffectAsset("effect_huaMulanFalconAttack230", 78));
    }

    /// <summary>
    /// Adds 15 entries with id 79: eight 232 names and seven 235 names;
    /// "effect_qiu_ThirdDragonPrince232" has no 235 form.
    /// </summary>
    public void prepareHeroEffect79()
    {
        prefabDic.Add("bullet_ThirdDragonPrince232", View.scene.getHeroEffectAsset("bullet_ThirdDragonPrince232", 79));
        prefabDic.Add("bulletFlyBack_ThirdDragonPrince232", View.scene.getHeroEffectAsset("bulletFlyBack_ThirdDragonPrince232", 79));
        prefabDic.Add("effect_hitWallThirdDragonPrince232", View.scene.getHeroEffectAsset("effect_hitWallThirdDragonPrince232", 79));
        prefabDic.Add("effectSkill1_ThirdDragonPrince232", View.scene.getHeroEffectAsset("effectSkill1_ThirdDragonPrince232", 79));
        prefabDic.Add("effectRipple_ThirdDragonPrince232", View.scene.getHeroEffectAsset("effectRipple_ThirdDragonPrince232", 79));
        prefabDic.Add("effectSign_ThirdDragonPrince232", View.scene.getHeroEffectAsset("effectSign_ThirdDragonPrince232", 79));
        prefabDic.Add("effect_qiu_ThirdDragonPrince232", View.scene.getHeroEffectAsset("effect_qiu_ThirdDragonPrince232", 79));
        prefabDic.Add("effectRippleEnemyBack_ThirdDragonPrince232", View.scene.getHeroEffectAsset("effectRippleEnemyBack_ThirdDragonPrince232", 79));
        prefabDic.Add("bullet_ThirdDragonPrince235", View.scene.getHeroEffectAsset("bullet_ThirdDragonPrince235", 79));
        prefabDic.Add("bulletFlyBack_ThirdDragonPrince235", View.scene.getHeroEffectAsset("bulletFlyBack_ThirdDragonPrince235", 79));
        prefabDic.Add("effect_hitWallThirdDragonPrince235", View.scene.getHeroEffectAsset("effect_hitWallThirdDragonPrince235", 79));
        prefabDic.Add("effectSkill1_ThirdDragonPrince235", View.scene.getHeroEffectAsset("effectSkill1_ThirdDragonPrince235", 79));
        prefabDic.Add("effectRipple_ThirdDragonPrince235", View.scene.getHeroEffectAsset("effectRipple_ThirdDragonPrince235", 79));
        prefabDic.Add("effectSign_ThirdDragonPrince235", View.scene.getHeroEffectAsset("effectSign_ThirdDragonPrince235", 79));
        prefabDic.Add("effectRippleEnemyBack_ThirdDragonPrince235", View.scene.getHeroEffectAsset("effectRippleEnemyBack_ThirdDragonPrince235", 79));
    }

    /// <summary>
    /// Adds 36 entries with id 80, the largest hero set: three groups of twelve for 233, 234 and
    /// 243 with identical stems. "Zhouyu" and "ZhouYu" appear in different keys and are distinct
    /// under case-sensitive matching.
    /// </summary>
    public void prepareHeroEffect80()
    {
        prefabDic.Add("bullet_zhouyu233", View.scene.getHeroEffectAsset("bullet_zhouyu233", 80));
        prefabDic.Add("Effect_hitWall_zhouyu233", View.scene.getHeroEffectAsset("Effect_hitWall_zhouyu233", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu233_1", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu233_1", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu233_2", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu233_2", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu233_3", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu233_3", 80));
        prefabDic.Add("Effect_dead_Zhouyu233", View.scene.getHeroEffectAsset("Effect_dead_Zhouyu233", 80));
        prefabDic.Add("Effect_skill1Boom_ZhouYu233", View.scene.getHeroEffectAsset("Effect_skill1Boom_ZhouYu233", 80));
        prefabDic.Add("Effect_skill1FallOff_ZhouYu233", View.scene.getHeroEffectAsset("Effect_skill1FallOff_ZhouYu233", 80));
        prefabDic.Add("Effect_skill1Indicator_ZhouYu233", View.scene.getHeroEffectAsset("Effect_skill1Indicator_ZhouYu233", 80));
        prefabDic.Add("Effect_skill1Repeat_ZhouYu233", View.scene.getHeroEffectAsset("Effect_skill1Repeat_ZhouYu233", 80));
        prefabDic.Add("Effect_skill2_Zhouyu233", View.scene.getHeroEffectAsset("Effect_skill2_Zhouyu233", 80));
        prefabDic.Add("Effect_skill2Shield_ZhouYu233", View.scene.getHeroEffectAsset("Effect_skill2Shield_ZhouYu233", 80));

        // Second group of twelve, for 234.
        prefabDic.Add("bullet_zhouyu234", View.scene.getHeroEffectAsset("bullet_zhouyu234", 80));
        prefabDic.Add("Effect_hitWall_zhouyu234", View.scene.getHeroEffectAsset("Effect_hitWall_zhouyu234", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu234_1", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu234_1", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu234_2", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu234_2", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu234_3", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu234_3", 80));
        prefabDic.Add("Effect_dead_Zhouyu234", View.scene.getHeroEffectAsset("Effect_dead_Zhouyu234", 80));
        prefabDic.Add("Effect_skill1Boom_ZhouYu234", View.scene.getHeroEffectAsset("Effect_skill1Boom_ZhouYu234", 80));
        prefabDic.Add("Effect_skill1FallOff_ZhouYu234", View.scene.getHeroEffectAsset("Effect_skill1FallOff_ZhouYu234", 80));
        prefabDic.Add("Effect_skill1Indicator_ZhouYu234", View.scene.getHeroEffectAsset("Effect_skill1Indicator_ZhouYu234", 80));
        prefabDic.Add("Effect_skill1Repeat_ZhouYu234", View.scene.getHeroEffectAsset("Effect_skill1Repeat_ZhouYu234", 80));
        prefabDic.Add("Effect_skill2_Zhouyu234", View.scene.getHeroEffectAsset("Effect_skill2_Zhouyu234", 80));
        prefabDic.Add("Effect_skill2Shield_ZhouYu234", View.scene.getHeroEffectAsset("Effect_skill2Shield_ZhouYu234", 80));

        // Third group of twelve, for 243.
        prefabDic.Add("bullet_zhouyu243", View.scene.getHeroEffectAsset("bullet_zhouyu243", 80));
        prefabDic.Add("Effect_hitWall_zhouyu243", View.scene.getHeroEffectAsset("Effect_hitWall_zhouyu243", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu243_1", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu243_1", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu243_2", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu243_2", 80));
        prefabDic.Add("Effect_bulletDeco_Zhouyu243_3", View.scene.getHeroEffectAsset("Effect_bulletDeco_Zhouyu243_3", 80));
        prefabDic.Add("Effect_dead_Zhouyu243", View.scene.getHeroEffectAsset("Effect_dead_Zhouyu243", 80));
        prefabDic.Add("Effect_skill1Boom_ZhouYu243", View.scene.getHeroEffectAsset("Effect_skill1Boom_ZhouYu243", 80));
        prefabDic.Add("Effect_skill1FallOff_ZhouYu243", View.scene.getHeroEffectAsset("Effect_skill1FallOff_ZhouYu243", 80));
        prefabDic.Add("Effect_skill1Indicator_ZhouYu243", View.scene.getHeroEffectAsset("Effect_skill1Indicator_ZhouYu243", 80));
        prefabDic.Add("Effect_skill1Repeat_ZhouYu243", View.scene.getHeroEffectAsset("Effect_skill1Repeat_ZhouYu243", 80));
        prefabDic.Add("Effect_skill2_Zhouyu243", View.scene.getHeroEffectAsset("Effect_skill2_Zhouyu243", 80));
        prefabDic.Add("Effect_skill2Shield_ZhouYu243", View.scene.getHeroEffectAsset("Effect_skill2Shield_ZhouYu243", 80));
    }

    /// <summary>
    /// Adds 10 entries with id 81: two matching groups of five, for 236 and 237.
    /// </summary>
    public void prepareHeroEffect81()
    {
        prefabDic.Add("bullet_daji236", View.scene.getHeroEffectAsset("bullet_daji236", 81));
        prefabDic.Add("Effect_deadEx_daji236", View.scene.getHeroEffectAsset("Effect_deadEx_daji236", 81));
        prefabDic.Add("Effect_firstSkill_daji236", View.scene.getHeroEffectAsset("Effect_firstSkill_daji236", 81));
        prefabDic.Add("Effect_secondSkillBig_daji236", View.scene.getHeroEffectAsset("Effect_secondSkillBig_daji236", 81));
        prefabDic.Add("Effect_secondSkillMiniBack_daji236", View.scene.getHeroEffectAsset("Effect_secondSkillMiniBack_daji236", 81));

        // Second group of five, for 237.
        prefabDic.Add("bullet_daji237", View.scene.getHeroEffectAsset("bullet_daji237", 81));
        prefabDic.Add("Effect_deadEx_daji237", View.scene.getHeroEffectAsset("Effect_deadEx_daji237", 81));
        prefabDic.Add("Effect_firstSkill_daji237", View.scene.getHeroEffectAsset("Effect_firstSkill_daji237", 81));
        prefabDic.Add("Effect_secondSkillBig_daji237", View.scene.getHeroEffectAsset("Effect_secondSkillBig_daji237", 81));
        prefabDic.Add("Effect_secondSkillMiniBack_daji237", View.scene.getHeroEffectAsset("Effect_secondSkillMiniBack_daji237", 81));
    }

    /// <summary>
    /// Adds 12 entries with id 82: seven 240 names, including two effect_energy entries, then five
    /// 241 names without them.
    /// </summary>
    public void prepareHeroEffect82()
    {
        prefabDic.Add("bullet_libai240", View.scene.getHeroEffectAsset("bullet_libai240", 82));
        prefabDic.Add("Effect_beSkill_libai240", View.scene.getHeroEffectAsset("Effect_beSkill_libai240", 82));
        prefabDic.Add("effect_energy_libai240", View.scene.getHeroEffectAsset("effect_energy_libai240", 82));
        prefabDic.Add("effect_energy_null_libai240", View.scene.getHeroEffectAsset("effect_energy_null_libai240", 82));
        prefabDic.Add("Effect_firstSkill_libai240", View.scene.getHeroEffectAsset("Effect_firstSkill_libai240", 82));
        prefabDic.Add("Effect_secondSkill_libai240", View.scene.getHeroEffectAsset("Effect_secondSkill_libai240", 82));
        prefabDic.Add("Effect_thirdSkill_libai240", View.scene.getHeroEffectAsset("Effect_thirdSkill_libai240", 82));

        // Second group, for 241, with no effect_energy keys.
        prefabDic.Add("bullet_libai241", View.scene.getHeroEffectAsset("bullet_libai241", 82));
        prefabDic.Add("Effect_beSkill_libai241", View.scene.getHeroEffectAsset("Effect_beSkill_libai241", 82));
        prefabDic.Add("Effect_firstSkill_libai241", View.scene.getHeroEffectAsset("Effect_firstSkill_libai241", 82));
        prefabDic.Add("Effect_secondSkill_libai241", View.scene.getHeroEffectAsset("Effect_secondSkill_libai241", 82));
        prefabDic.Add("Effect_thirdSkill_libai241", View.scene.getHeroEffectAsset("Effect_thirdSkill_libai241", 82));
    }

    /// <summary>
    /// Adds 8 entries loaded with getHeroEffectAsset and the fixed id 3001 rather than an id taken
    /// from the battle users. init calls it only for PLUNDER, after the bossRes hero loaders; a
    /// second call in one init would throw on its first Add.
    /// </summary>
    public void prepare3001Res()
    {
        prefabDic.Add("effect_boss_zbj_di", View.scene.getHeroEffectAsset("effect_boss_zbj_di", 3001));
        prefabDic.Add("effect_boss_li_s1_buff", View.scene.getHeroEffectAsset("effect_boss_li_s1_buff", 3001));
        prefabDic.Add("effect_boss_li_s2_buff", View.scene.getHeroEffectAsset("effect_boss_li_s2_buff", 3001));
        prefabDic.Add("effect_boss_li_s3_di", View.scene.getHeroEffectAsset("effect_boss_li_s3_di", 3001));
        prefabDic.Add("effect_tsxf", View.scene.getHeroEffectAsset("effect_tsxf", 3001));
        prefabDic.Add("effect_boss_yj_s3", View.scene.getHeroEffectAsset("effect_boss_yj_s3", 3001));
        prefabDic.Add("bullet_boss_yj", View.scene.getHeroEffectAsset("bullet_boss_yj", 3001));
        prefabDic.Add("bullet_ez_skill_boss", View.scene.getHeroEffectAsset("bullet_ez_skill_boss", 3001));
    }

    /// <summary>
    /// Adds 9 entries with the fixed id 2004. It is reached from two places, the PLUNDER branch of
    /// init and prepareSpecialTaskRes, and one init takes at most one of them because BattleType
    /// has a single value.
    /// </summary>
    public void prepareBossRes()
    {
        prefabDic.Add("effect_tg_boss", View.scene.getHeroEffectAsset("effect_tg_boss", 2004));
        prefabDic.Add("effect_mabi_boss", View.scene.getHeroEffectAsset("effect_mabi_boss", 2004));
        prefabDic.Add("effect_lj_down_boss", View.scene.getHeroEffectAsset("effect_lj_down_boss", 2004));
        prefabDic.Add("effect_lj_up_boss", View.scene.getHeroEffectAsset("effect_lj_up_boss", 2004));
        // The five task_icon keys are numbered 1 to 5; a name built from any other number is not
        // preloaded here.
        prefabDic.Add("task_icon_1", View.scene.getHeroEffectAsset("task_icon_1", 2004));
        prefabDic.Add("task_icon_2", View.scene.getHeroEffectAsset("task_icon_2", 2004));
        prefabDic.Add("task_icon_3", View.scene.getHeroEffectAsset("task_icon_3", 2004));
        prefabDic.Add("task_icon_4", View.scene.getHeroEffectAsset("task_icon_4", 2004));
        prefabDic.Add("task_icon_5", View.scene.getHeroEffectAsset("task_icon_5", 2004));

    }

    /// <summary>
    /// Adds 7 entries through getPaiweiEffectAsset, for RANK_BATTLE only; unlike the hero loaders
    /// it takes no id.
    /// </summary>
    public void preparePaiweinRes()
    {
        prefabDic.Add("effect_dalong", View.scene.getPaiweiEffectAsset("effect_dalong"));
        prefabDic.Add("effect_jidi_baozha", View.scene.getPaiweiEffectAsset("effect_jidi_baozha"));
        prefabDic.Add("effect_jubei_buffbox", View.scene.getPaiweiEffectAsset("effect_jubei_buffbox"));
        prefabDic.Add("effect_tower_baozha", View.scene.getPaiweiEffectAsset("effect_tower_baozha"));
        prefabDic.Add("effect_tower_buff", View.scene.getPaiweiEffectAsset("effect_tower_buff"));
        prefabDic.Add("effect_tower_shexian", View.scene.getPaiweiEffectAsset("effect_tower_shexian"));
        prefabDic.Add("effect_tower_zhong", View.scene.getPaiweiEffectAsset("effect_tower_zhong"));
    }

    /// <summary>
    /// Adds 3 entries through getZiyuanEffectAsset for ORE_CAR battles; on the "battle16" map init
    /// follows it with prepareHusongRes.
    /// </summary>
    public void prepareZiyuanRes()
    {
        prefabDic.Add("effect_zy_carxs_b", View.scene.getZiyuanEffectAsset("effect_zy_carxs_b"));
        prefabDic.Add("effect_zy_sjbz1", View.scene.getZiyuanEffectAsset("effect_zy_sjbz1"));
        prefabDic.Add("effect_zy_sjbz2", View.scene.getZiyuanEffectAsset("effect_zy_sjbz2"));
    }


    /// <summary>
    /// Loads and instantiates assets without caching anything: it requests three "bloodParObj"
    /// effects from SingtonMgr.effectFactory, then instantiates each of four spine assets with ids
    /// 2001 to 2004 and destroys each copy at once. prefabDic is neither read nor changed, and no
    /// reference to a created object is kept after it returns.
    /// </summary>
    public void prepareProtectRes()
    {
        // createEffect gets the key "bloodParObj", which init stores for the bloodParticle asset.
        GameObject bloodParObj = SingtonMgr.effectFactory.createEffect("bloodParObj");
        GameObject bloodParObj2 = SingtonMgr.effectFactory.createEffect("bloodParObj");
        GameObject bloodParObj3 = SingtonMgr.effectFactory.createEffect("bloodParObj");

        // Unity's Object.Destroy takes effect at the end of the current frame, so the copy exists
        // until then; the `as GameObject` cast yields null if Instantiate returns some other type.
        // The name and the id in each call carry the same number.
        GameObject skeleton1 = GameObject.Instantiate(View.ui.getSpineAsset("skeleton2001", 2001)) as GameObject;
        GameObject.Destroy(skeleton1);

        GameObject skeleton2 = GameObject.Instantiate(View.ui.getSpineAsset("skeleton2002", 2002)) as GameObject;
        GameObject.Destroy(skeleton2);

        GameObject skeleton3 = GameObject.Instantiate(View.ui.getSpineAsset("skeleton2003", 2003)) as GameObject;
        GameObject.Destroy(skeleton3);

        GameObject skeleton4 = GameObject.Instantiate(View.ui.getSpineAsset("skeleton2004", 2004)) as GameObject;
        GameObject.Destroy(skeleton4);
    }
    /// <summary>
    /// Same pattern as prepareProtectRes, but the spine assets come from HeroConfig.specialRes: for
    /// each hero id, the base skin id from Model.userVo names the asset. Example: a hero whose base
    /// skin id is 2001 gives the name "skeleton2001" and the id 2001. An empty list leaves only the
    /// three effect requests.
    /// </summary>
    public void prepareSpecialSpineRes()
    {
        GameObject bloodParObj = SingtonMgr.effectFactory.createEffect("bloodParObj");
        GameObject bloodParObj2 = SingtonMgr.effectFactory.createEffect("bloodParObj");
        GameObject bloodParObj3 = SingtonMgr.effectFactory.createEffect("bloodParObj");
        // Uses the same HeroConfig.specialRes list as init's SPECIAL_TASK loop; a Count of zero
        // skips the loop.
        for (int i = 0; i < HeroConfig.specialRes.Count; i++)
        {
            // getBaseSkinId is called twice per hero, once here for the name and once below for
            // the id; the name and id match only while both calls return the same value.
            var skinId = "skeleton" + Model.userVo.getBaseSkinId(HeroConfig.specialRes[i]);
            GameObject skeleton1 = GameObject.Instantiate(View.ui.getSpineAsset(skinId, Model.userVo.getBaseSkinId(HeroConfig.specialRes[i]))) as GameObject;
            GameObject.Destroy(skeleton1);
        }
    }

    /// <summary>
    /// SPECIAL_TASK extras: two progress prefabs from getBattleEffectAsset plus the whole
    /// prepareBossRes set; init runs it after the specialRes hero loads.
    /// </summary>
    public void prepareSpecialTaskRes()
    {
        prefabDic.Add("kuangProgress", View.scene.getBattleEffectAsset("kuangProgress"));
        prefabDic.Add("kuangProgress2", View.scene.getBattleEffectAsset("kuangProgress2"));
        prepareBossRes();
    }

    /// <summary>
    /// ESCAPE extras: four getBattleEffectAsset entries, two of them the same kuangProgress keys
    /// that prepareSpecialTaskRes adds, so the two methods cannot both run on one dictionary
    /// without the second throwing.
    /// </summary>
    public void prepareEscapRes()
    {
        prefabDic.Add("kuangProgress", View.scene.getBattleEffectAsset("kuangProgress"));
        prefabDic.Add("kuangProgress2", View.scene.getBattleEffectAsset("kuangProgress2"));
        prefabDic.Add("saveQuan", View.scene.getBattleEffectAsset("saveQuan"));
        prefabDic.Add("helpme", View.scene.getBattleEffectAsset("helpme"));
    }
    /// <summary>
    /// Adds one entry through getHusongAsset; init calls it only for ORE_CAR on the "battle16" map,
    /// after prepareZiyuanRes.
    /// </summary>
    public void prepareHusongRes()
    {
        prefabDic.Add("car_baozha", View.scene.getHusongAsset("car_baozha"));
    }

    /// <summary>
    /// Returns the cached prefab for name_, loading it on a miss. Only a non-null result is cached,
    /// so a name that fails to load is tried again on every later call. Example: asking for
    /// "bullet_tj" when no user had hero 42 goes to getBulletAsset; if found it is cached, and
    /// later calls return it straight from the dictionary. Needs init to have created prefabDic,
    /// and a null name_ makes ContainsKey throw ArgumentNullException.
    /// </summary>
    public GameObject getPrefabObj(string name_)
    {
        if (!prefabDic.ContainsKey(name_))
        {
            // The fallback always uses getBulletAsset, even for names that init would load through
            // getHeroEffectAsset, getBattleEffectAsset or another accessor; whether such a name
            // resolves here depends on getBulletAsset alone.
            GameObject go = View.scene.getBulletAsset(name_);
            // Uses UnityEngine.Object's overloaded null test, so only an asset that actually
            // exists is cached.
            if (go != null)
            {
                prefabDic.Add(name_, go);
            }

        }
        // Second lookup after the possible insert: a hit returns the stored value, which can
        // itself be null for a key init stored from a failed load, and a key still absent returns
        // null.
        return prefabDic.ContainsKey(name_) ? prefabDic[name_] : null;
    }

    /// <summary>
    /// Removes one entry when name_ is given, or every entry when it is null, then asks Unity to
    /// unload assets nothing references any more. Dropping the dictionary's reference lets an asset
    /// unload only if no other object still holds it.
    /// </summary>
    public void clear(string name_ = null)
    {
        // A name that is not cached does nothing, not even the unload call. clear keeps the same
        // manager, so a cleared name later comes back only through getPrefabObj's getBulletAsset
        // fallback, not through the accessor that first loaded it.
        if (name_ != null)
        {
            // The entry is removed first, and assets no longer referenced are then unloaded.
            if (prefabDic.ContainsKey(name_))
            {
                prefabDic.Remove(name_);
                // Resources.UnloadUnusedAssets starts an asynchronous operation and the returned
                // AsyncOperation is ignored, so unloading may still be running after this method
                // returns.
                Resources.UnloadUnusedAssets();
            }
        }
        else
        {
            // The cache is emptied first, and assets no longer referenced are then unloaded.
            prefabDic.Clear();
            // After this every getPrefabObj call starts from an empty cache and can refill it only
            // through getBulletAsset, until init runs again.
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Resets the singleton. It clears this object's dictionary while checking and resetting the
    /// static field, so the two refer to the same manager only when it is called on the instance
    /// Instance returned; the emptied dictionary object itself is kept.
    /// </summary>
    public void clearAll()
    {
        // When _instance is already null nothing happens, and this object's entries are left in
        // place.
        if (_instance != null)
        {
            // This drops the cached references without unloading them, unlike clear().
            // The next read of Instance builds a new manager and runs init() again
            // against whatever battle data is current then.
            prefabDic.Clear();
            // A caller still holding the old manager keeps a working object with an empty cache;
            // its getPrefabObj calls refill that cache through getBulletAsset, separately from the
            // new singleton.
            _instance = null;
        }
    }
}
