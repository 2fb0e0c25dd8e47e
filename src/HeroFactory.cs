/*
 * Builds pooled battle units. Each method takes a GameObject from PoolManager by key, renames it
 * to that key and attaches a controller component. It then fills identity, team and army-skill
 * fields and calls initData (or initBossData) followed by init. Hero controllers come from
 * addHeroController, which picks a subclass by id. Monsters get team 3, and enemy and boss heroes
 * get team 2. Player, copied and summoned units take their team from battle data or from a source
 * hero. The two classes at the end only hold constructor arguments.
 */
using UnityEngine;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroFactory
{
    public HeroFactory()
    {

    }

    /// <summary>
    /// isBoss picks the "bossObj" pool instead of "monsterObj". id fills both flagId and Id, and
    /// the monster runs under AI with an empty Uid. Its skin and name come from the MonsterBaseMap
    /// entry for mId.
    /// </summary>
    public GameObject createMonster(int id, int mId, int rervivePos,bool isBoss = false)
    {
        GameObject obj = null;
        if (isBoss)
        {
            obj = PoolManager.Instance.GetObj("bossObj");
            obj.name = "bossObj";
        }
        else
        {
            obj = PoolManager.Instance.GetObj("monsterObj");
            obj.name = "monsterObj";
        }
        Monster mos = obj.AddComponent<Monster>();
        mos.flagId = id;
        mos.HeroId = mId;
        mos.Id = id;
        mos.aiModel = true;
        mos.revivePos = rervivePos;
        MonsterBaseVo mbaseVo = BaseData.MonsterBaseMap[mId];
        mos.SkinId = mbaseVo.RecId;
        mos.TeamId = 3;
        mos.Uid = string.Empty;
        mos.RUid = mos.Uid;
        mos.Name = mbaseVo.Name;
        mos.initData(mbaseVo);
        mos.init(isBoss);
        return obj;
    }

    /// <summary>
    /// Builds an AI opponent on team 2 whose Uid is val as text, so val 7 gives "7". RankId is 30
    /// for hid 10 or more and 15 below: hid 12 gives 30, hid 9 gives 15. Army skills are fixed at
    /// 1000 and 1001, and initData receives no battle data.
    /// </summary>
    public GameObject createEnemyHero(int hid, int val)
    {
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        HeroController hc = addHeroController(obj, hid);
        hc.flagId = val;
        hc.aiModel = true;
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[hid];
        hc.TeamId = 2;
        hc.Uid = val.ToString();
        hc.RUid = hc.Uid;
        hc.Name = heroBaseVo.Name;
        hc.SkinId = Model.userVo.getBaseSkinId(hid);
        hc.HeroId = hid;
        hc.RankId = hid >= 10 ? 30 : 15;
        hc.ArmySkill1 = 1000;
        hc.ArmySkill2 = 1001;
        hc.initData(heroBaseVo, null);
        hc.init();
        return obj;
    }

    public GameObject createBossHero(int hid, int val, bool isCopy = false)
    {
        GameObject obj = null;
        // hid 500 and above use the boss pool. hid 411 to 499 still use the hero pool but fall
        // into the last id branch below.
        if (hid >= 500)
        {
            obj = PoolManager.Instance.GetObj("bossObj");
            obj.name = "bossObj";
        }
        else
        {
            obj = PoolManager.Instance.GetObj("heroObj");
            obj.name = "heroObj";
        }
        HeroController hc = addHeroController(obj, hid);
        hc.flagId = val;
        hc.aiModel = true;
        ArmyBossBaseVo heroBaseVo = BaseData.ArmyBossBaseMap[hid];
        hc.TeamId = 2;
        hc.Uid = val.ToString();
        hc.RUid = hc.Uid;
        hc.Name = heroBaseVo.Name;
        // Table id ranges map to fixed skin and hero ids: for example hid 150 gives skin 89 and
        // hero 7. Only the 411–510 range sets bossId, and its ABossId (60) differs from its
        // HeroId. An hid above 510 gets none of these fields set here.
        if (hid <= 110)
        {
            hc.SkinId = 141;
            hc.HeroId = 52;
            hc.ABossId = 52;
        }
        else if (hid <= 210)
        {
            hc.SkinId = 89;
            hc.HeroId = 7;
            hc.ABossId = 7;
        }
        else if (hid <= 310)
        {
            hc.SkinId = 84;
            hc.HeroId = 33;
            hc.ABossId = 33;
        }
        else if (hid <= 410)
        {
            hc.SkinId = 157;
            hc.HeroId = 34;
            hc.ABossId = 34;
        }
        else if (hid <= 510)
        {
            hc.SkinId = 2005;
            hc.HeroId = 1;
            hc.bossId = hid;
            hc.ABossId = 60;
        }

        hc.RankId = 10;
        hc.ArmySkill1 = 1000;
        hc.ArmySkill2 = 1001;
        Debug.LogWarning(hc.Name);
        hc.initBossData(heroBaseVo, null, isCopy);
        hc.init();
        // The boss HP-change event fires only for non-copy bosses, after init.
        if (!isCopy)
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ArmyBossHpChange, hc));
        }
        return obj;
    }

    public GameObject createNpc(int id)
    {
        GameObject obj = null;
        obj = PoolManager.Instance.GetObj("npcObj");
        obj.name = "npcObj";
        NpcHero nh = obj.AddComponent<NpcHero>();
        nh.flagId = id;
        nh.initData();
        nh.init();
        return obj;
    }

    /// <summary>
    /// Mirrors createHero but copies the army skills from the existing controller hc_. Any robot
    /// becomes AI here, without the Constant.bNoRunAi check createHero makes.
    /// </summary>
    public GameObject changeHero(BattleUserVo vo, int val, HeroController hc_)
    {
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        HeroController hc = addHeroController(obj, vo.battleData.heroId);
        hc.flagId = val;
        if (vo.isRobot)
        {
            hc.aiModel = true;
        }
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[vo.battleData.heroId];
        hc.battleUserVo = vo;
        hc.TeamId = vo.tId;
        hc.Uid = vo.uid;
        hc.RUid = hc.Uid;
        hc.Name = vo.battleData.name;
        hc.SkinId = vo.battleData.skinId;
        hc.HeroId = vo.battleData.heroId;
        hc.RankId = vo.battleData.rankId;
        hc.MaxRankId = vo.battleData.maxRankId;
        hc.ArmySkill1 = hc_.ArmySkill1;
        hc.ArmySkill2 = hc_.ArmySkill2;
        hc.initData(heroBaseVo, vo.battleData);
        hc.init();
        return obj;
    }

    /// <summary>
    /// The summoned unit inherits flagId, team, Uid and Name from its owner, always runs under AI,
    /// and receives the owner in init.
    /// </summary>
    public GameObject createGou(HeroController owner)
    {
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        Gou gou = obj.AddComponent<Gou>();
        gou.flagId = owner.flagId;
        gou.aiModel = true;
        gou.TeamId = owner.TeamId;
        gou.Uid = owner.Uid;
        gou.Name = owner.Name;
        gou.initData();
        gou.init(owner);
        return obj;
    }

    public GameObject createHero(BattleUserVo vo, int val)
    {
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        HeroController hc = addHeroController(obj, vo.battleData.heroId);
        hc.flagId = val;
        // A robot gets AI only while Constant.bNoRunAi is false.
        if (vo.isRobot && !Constant.bNoRunAi)
        {
            hc.aiModel = true;
        }
        hc.battleUserVo = vo;
        hc.TeamId = vo.tId;
        hc.Uid = vo.uid;
        hc.RUid = hc.Uid;
        hc.Name = vo.battleData.name;
        hc.SkinId = vo.battleData.skinId;
        hc.HeroId = vo.battleData.heroId;
        hc.RankId = vo.battleData.rankId;
        hc.MaxRankId = vo.battleData.maxRankId;
        hc.officialId = vo.battleData.officialId;
        // Exactly two listed skills are used as given. A single entry is reported to the server
        // and then treated like an empty list. In that case the local player takes the proxy's
        // skills and AI heroes roll theirs; any other hero gets no army-skill assignment here.
        if (vo.battleData.armsSkillIdList.Count == 2)
        {
            hc.ArmySkill1 = vo.battleData.armsSkillIdList[0];
            hc.ArmySkill2 = vo.battleData.armsSkillIdList[1];
        }
        else
        {
            if (vo.battleData.armsSkillIdList.Count == 1)
            {
                (new ClientErrorRqst("armsSkillIdList.Count为1", 0)).send();
            }
            if (hc.Uid == AppDelegate.UID)
            {
                hc.ArmySkill1 = Proxy.battleArmyProxy.skill1;
                hc.ArmySkill2 = Proxy.battleArmyProxy.skill2;
            }
            else if (hc.aiModel)
            {
                // Seeding the shared UnityEngine.Random with SkinId + flagId makes the roll depend
                // only on those values and the battle type. It also resets the sequence for any
                // later Random use.
                UnityEngine.Random.seed = hc.SkinId + hc.flagId;
                int byte1 = 0;
                int byte2 = 0;
                // Range's upper bound is exclusive, so bytes run 0–6, or 0–7 in stronghold and
                // rank battles. Byte 4 is always rerolled, so 1004 is never chosen. The second
                // roll also rejects the first byte, which guarantees two distinct skills.
                int pRandV = 7;
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.STRONG_HOLD||
                    SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
                {
                    pRandV = 8;
                }
                byte1 = UnityEngine.Random.Range(0, pRandV);
				while (byte1 == 4) {
					byte1 = UnityEngine.Random.Range (0, pRandV);
				}
                hc.ArmySkill1 = 1000 + byte1;
                // Byte 7, hence 1007, can only come up in the two battle types with pRandV 8,
                // where it becomes 1009 or 1008. Because no other byte reaches those ids, the two
                // skills stay distinct after remapping.
                if (hc.ArmySkill1 == 1007)
                {
                    if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.STRONG_HOLD)
                    {
                        hc.ArmySkill1 = 1009;
                    }
                    else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
                    {
                        hc.ArmySkill1 = 1008;
                    }
                }
                byte2 = UnityEngine.Random.Range(0, pRandV);
				while ((byte2 == byte1)||(byte2 == 4)) {
					byte2 = UnityEngine.Random.Range (0, pRandV);
				}
                hc.ArmySkill2 = 1000 + byte2;
                if (hc.ArmySkill2 == 1007)
                {
                    if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.STRONG_HOLD)
                    {
                        hc.ArmySkill2 = 1009;
                    }
                    else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
                    {
                        hc.ArmySkill2 = 1008;
                    }
                }
            }
        }
        // Team-2 heroes in a hero challenge take their stats from HeroChallengeBaseMap instead of
        // HeroBaseMap and return early.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.HERO_CHALLENGE && (int)hc.TeamId == 2)
        {
            HeroChallengeBaseVo challegeVo = BaseData.HeroChallengeBaseMap[vo.battleData.heroId];
            hc.initData(challegeVo, vo.battleData);
            hc.init();
            return obj;
        }
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[vo.battleData.heroId];
        hc.initData(heroBaseVo, vo.battleData);
        hc.init();
        return obj;
    }

    /// <summary>
    /// The copy shares the source hero's battleUserVo, always runs under AI and gets no army-skill
    /// assignment here. initData is passed true, and isCopy is set only after init.
    /// </summary>
    public GameObject createCopyHero(HeroController _hc, int val)
    {
        BattleUserVo vo = _hc.battleUserVo;
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        HeroController hc = addHeroController(obj, vo.battleData.heroId);
        hc.flagId = val;
        hc.aiModel = true;
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[vo.battleData.heroId];
        hc.battleUserVo = vo;
        hc.TeamId = vo.tId;
        hc.Uid = vo.uid;
        hc.RUid = hc.Uid;
        hc.Name = vo.battleData.name;
        hc.SkinId = vo.battleData.skinId;
        hc.HeroId = vo.battleData.heroId;
        hc.RankId = vo.battleData.rankId;
        hc.MaxRankId = vo.battleData.maxRankId;
        hc.officialId = vo.battleData.officialId;
        hc.initData(heroBaseVo, vo.battleData, true);
        hc.init();
        hc.isCopy = true;
        return obj;
    }

    /// <summary>
    /// Makes a non-AI copy that takes every identity and skill field from oHc. It is initialised
    /// from oHc's own mheroData and mdata rather than the base tables.
    /// </summary>
    public GameObject copyHero(HeroController oHc)
    {
        GameObject obj = PoolManager.Instance.GetObj("heroObj");
        obj.name = "heroObj";
        HeroController hc = addHeroController(obj, oHc.HeroId);
        hc.flagId = oHc.flagId;
        hc.isCopy = true;
        hc.aiModel = false;
        hc.TeamId = oHc.TeamId;
        hc.Uid = oHc.Uid;
        hc.RUid = hc.Uid;
        hc.Name = oHc.Name;
        hc.SkinId = oHc.SkinId;
        hc.HeroId = oHc.HeroId;
        hc.RankId = oHc.RankId;
        hc.MaxRankId = oHc.MaxRankId;
        hc.ArmySkill1 = oHc.ArmySkill1;
        hc.ArmySkill2 = oHc.ArmySkill2;
        hc.initData(oHc.mheroData, oHc.mdata);
        hc.init();
        return obj;
    }

    //加载英雄身上的脚本
    //@param obj (加载脚本对应的游戏物体)
    //@param heroId (英雄的id)
    //@return (返回创建好的脚本)
    private HeroController addHeroController(GameObject obj, int heroId)
    {
        HeroController hc = null;
        // Hero ids 80, 81, 30 and 82 get their own HeroController subclasses; every other id gets
        // the base class. createBossHero passes its table id hid here, not the HeroId it assigns
        // afterwards.
        switch (heroId)
        {
            case 80://周瑜
                hc = obj.AddComponent<ZhouYuHero>();
                break;
            case 81:
                hc = obj.AddComponent<DaJiHero>();
                break;
            case 30:
                hc = obj.AddComponent<QBTHero>();
                break;
            case 82:
                hc = obj.AddComponent<LiBaiHero>();
                break;
            default:
                hc = obj.AddComponent<HeroController>();
                break;
        }
        return hc;
    }
}

/// <summary>
/// Holds a flag id, a monster id and a position.
/// </summary>
public class PreCreateMonsterData
{
    public int flagId;
    public int mId;
    public Vector3 vec;

    public PreCreateMonsterData(int flagId_, int mId_, Vector3 vec_)
    {
        flagId = flagId_;
        mId = mId_;
        vec = vec_;
    }
}

/// <summary>
/// Holds a reference to one hero controller.
/// </summary>
public class PreCreateCopyHeroData
{
    public HeroController hc;

    public PreCreateCopyHeroData(HeroController _hc)
    {
        hc = _hc;
    }
}
