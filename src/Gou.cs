/*
 * Companion unit bound to an owner hero: it takes the owner's skin, team and attributes, fires
 * area-damage shots, and picks heroes, monsters, ores or towers as targets for its AI. Awake
 * caches components and prepares animation names; init must then run to build the Spine skeleton,
 * register a body in the custom PhysicsWorld whose contact callbacks come back to this object, and
 * optionally attach HeroAi. mUpdate advances it by a given time step: it picks the animation, runs
 * the attack chain (attacking, then preAttack, then fireAttack, then attack), counts down timers
 * and drives the AI. The onContact callbacks keep grounded, groundNum and the floor ids in step
 * with ground contacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using UnityEngine;
using Spine.Unity;
using Random = UnityEngine.Random;

/// <summary>
/// Unity adds a SkeletonAnimation and a Rigidbody2D when this component is added, so Awake's
/// GetComponent for the body finds one.
/// </summary>
[RequireComponent(typeof(SkeletonAnimation), typeof(Rigidbody2D))]
public class Gou : HeroBase , IPhysicsEvent
{
    /// <summary>
    /// Cached in Awake, where its gravity is set to 0. Ground contact and gravity are read from
    /// mBody, the PhysicsWorld body, instead.
    /// </summary>
    [HideInInspector]
    public Rigidbody2D body;
    /// <summary>
    /// Exposed through AttrManager but never assigned here. getAttrManager ignores it, and attack
    /// reads bullet speed and crit from the owner's attributes.
    /// </summary>
    public HeroAttr attrManager; // 英雄属性管理器
    public int Id;
    /// <summary>
    /// Countdown from preAttack to the shot. mUpdate fires the shot when it drops to 0 or below,
    /// then resets it to 0.
    /// </summary>
    public float attackDelay;
    /// <summary>
    /// Any positive value stops mUpdate from starting a new attack while attacking is set.
    /// </summary>
    public float stopTime;
    /// <summary>
    /// Created lazily and cleared on each lockOre call, so it only holds the alive ores from the
    /// latest lookup.
    /// </summary>
    private List<Ore> tempOres;
 
    public override void onAttack(bool flag = false)
    {
       
    }

    public HeroAttr AttrManager
    {
        get { return attrManager; }
    }

    /// <summary>
    /// Delegates to ownerHero, so it only works after init has set the owner.
    /// </summary>
    public override HeroAttr getAttrManager()
    {
        return ownerHero.getAttrManager();
    }
    private void Awake()
    {
        // The keys read later ("idleAni", "runAni", "backWalkAni", "shootAni", "preJumpGroundAni")
        // must exist in HeroConfig.gouAnimas, or the lookups in init, mUpdate and preAttack throw
        // KeyNotFoundException.
        animas = new Dictionary<string, string>();
        setAnimas(HeroConfig.gouAnimas);
        audioSource = GetComponent<AudioSource>();
        buffManager = gameObject.AddComponent<HeroBuff>();
        // Takes the second BoxCollider2D, so the prefab needs at least two. This collider is
        // disabled below, and init still reads its size and offset to size the PhysicsWorld body.
        bodyCollider = gameObject.GetComponents<BoxCollider2D>()[1];
        body = gameObject.GetComponent<Rigidbody2D>();
        rotateNode = transform.Find("rotateNode");
        bodyCollider.enabled = false;
        body.gravityScale = 0;
        // Both masks are 0. The first shape made in init takes aliveMaskBit as its mask, while a
        // second shape masks only FloorBit.
        aliveMaskBit = 0;
        deadMaskBit = 0;
    }

    // 初始化英雄
    public void init(HeroBase owner)
    {
        ownerHero = owner;
        heroType = 5;
        safeDis = 1;
        // The skeleton asset name is built from the owner's pet id. For example, pet id 3 loads
        // "skeleton3".
        int curPetId = Utils.getHeroPetId(ownerHero.SkinId);
        string skelName = "skeleton" + curPetId;
        skeletonPrefab = View.ui.getSpineAsset(skelName, curPetId);
        GameObject skelObj = Instantiate(skeletonPrefab,
            new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        // The skeleton hangs under rotateNode, 0.6 below it, so anything applied to rotateNode
        // also moves or turns the skeleton.
        skelObj.transform.parent = rotateNode;
        skelObj.transform.localPosition = new Vector3(0, -0.6f, 0);
        skelObj.name = "skeleton";
        spineObj = skelObj;
        skeletonAnimation = skelObj.GetComponent<SkeletonAnimation>();
        // Relies on Awake having filled animas, so Awake must run before init.
        SetAnimation(animas["idleAni"], true);


        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.IsStatic = false;
        // Centred on the collider rather than the transform pivot. For example, a transform at
        // (2,0) with offset (0,0.5) gives a body at (2,0.5).
        mBody.Pos = new Vector2(this.transform.position.x + this.bodyCollider.offset.x,
            this.transform.position.y + bodyCollider.offset.y);
        bodyW = bodyCollider.size.x;
        bodyH = bodyCollider.size.y;
        mBody.Width = bodyW;
        mBody.Height = bodyH;
        // Both shapes share the collider's size. This one has category HeroBit and mask
        // aliveMaskBit. The next one masks FloorBit, which gives the ground contacts handled in
        // the onContact callbacks.
        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Rect;
        info.width = bodyCollider.size.x;
        info.height = bodyCollider.size.y;
        info.categoryBit = Constant.HeroBit;
        info.maskBit = aliveMaskBit;
        mBody.createShape(info);

        ShapeInfo groundInfo = new ShapeInfo();
        groundInfo.type = ShapeType.Rect;
        groundInfo.width = bodyCollider.size.x;
        groundInfo.height = bodyCollider.size.y;
        groundInfo.categoryBit = Constant.HeroBit;
        groundInfo.maskBit = Constant.FloorBit;
        mBody.createShape(groundInfo);

        // 创建英雄Ai
        if (aiModel)
        {
            // ai exists only in AI mode. mUpdate guards its use with aiModel, but lockFrontMonster
            // calls ai.attackTest with no such check.
            ai = gameObject.AddComponent<HeroAi>();
            ai.owner = this;
            ai.init();
        }

        // A revivePos of 4 or less faces right (1); anything higher faces left (-1). For example,
        // 2 gives 1 and 6 gives -1.
        setDirection(revivePos <= 4 ? 1:-1);

        // The particle effect is created under rotateNode and stopped at once, so it starts idle.
        parObj = SingtonMgr.effectFactory.createEffect("yj_particle");
        parObj.transform.parent = rotateNode;
        parObj.transform.localPosition = new Vector3(0, -0.5f, 0);
        parObj.GetComponent<ParticleSystem>().Stop();
    }

    

    public void initData()
    {
        // buffManager is added in Awake, so this needs Awake to have run.
        buffManager.init();
    }

    public void reInitAttr()
    {
    }

    public override void setAttacking(bool b)
    {
        // Only writes when the value changes; mUpdate keeps firing while the flag is true.
        if (attacking != b)
        {
            attacking = b;
        }
    }

    public override void setAttackDeg(float angle)
    {
        // Returns early only when the unit is stopped or dead AND canControl is false. A stopped
        // unit that can still be controlled still takes the new angle.
        if (stop || !alive)
        {
            if (!canControl)
            {
                return;
            }
        }

        attackDeg = angle;
        // Angles strictly inside (-90, 90) face right, and all others face left. For example, 45
        // gives 1, while 135 and -90 both give -1.
        if (Mathf.Abs(angle) < 90)
        {
            setDirection(1);
        }
        else
        {
            setDirection(-1);
        }
    }

    public void mUpdate(float deltTime)
    {
        // Accumulates with no upper limit.
        noDamageTime += deltTime;

        if (preJump)
        {
            // The pre-jump animation is queued once, then the flag is cleared. The animation block
            // below therefore sees preJump as false in this same tick.
            AddAnimation(animas["preJumpGroundAni"], true, 0, 0.3f);
            preJump = false;
        }

        if (!jumping && !preJump)
        {
            // Counts as moving only while mBody has nonzero gravity. It runs when facing the way
            // it moves or while a transfiguration buff is active; otherwise it walks backwards.
            if (moving && mBody.GravitySacel != 0)
            {
                if (faceDir == movingDir || buffManager.isExistTransfigurationBuff())// 变身时固定奔跑动作
                {
                    SetAnimation(animas["runAni"], true);
                }
                else
                {
                    SetAnimation(animas["backWalkAni"], true);
                }

            }
            else
            {
                SetAnimation(animas["idleAni"], true);
            }
        }

        //攻击更新状态机
        if (curAtcDelay >= 0)
        {
            // Only decremented while it is at or above 0, so it settles just below zero, which the
            // <= 0 check below treats as ready.
            curAtcDelay -= deltTime;
        }

        if (attacking)
        {
            // preAttack resets the cooldown to 0.3, so held attacking gives at most one shot per
            // 0.3 s. For example, with delta 0.016, preAttack sets attackDelay to 0.01, and the
            // block below lowers it to -0.006 and fires in the same call.
            if (curAtcDelay <= 0)
            {
                if (canAttack() && stopTime <= 0)
                {
                    preAttack();
                    curAtcDelay = 0.3f;
                }
            }
        }

        if (attackDelay > 0)
        {
            attackDelay -= deltTime;
            if (attackDelay <= 0)
            {
                attackDelay = 0;
                fireAttack();
            }
        }

        if (downJumpTime > 0)
        {
            // Ends the drop-through once the countdown crosses 0, and calls endDownJump exactly
            // once because the value is reset to 0.
            downJumpTime -= deltTime;
            if (downJumpTime <= 0)
            {
                downJumpTime = 0;
                endDownJump();
            }
        }

        if (aiModel)
        {
            // canMoving and canAttack both just test stop, so the AI runs whenever the unit is not
            // stopped and not jumping.
            if (canMoving() || canAttack())
            {
                if (!Jumping)
                {
                    ai.aiUpdate(deltTime);
                }
            }
        }
    }

    /// <summary>
    /// Only stop matters here; alive is not checked.
    /// </summary>
    public override bool canMoving()
    {
        if (stop)
        {
            return false;
        }

        return true;
    }

    public override bool canAttack()
    {
        if (stop)
        {
            return false;
        }

        return true;
    }

    public override bool ifCanBeAttack()
    {
        // Always false, so anything that checks this never treats the unit as attackable.
        return false;
    }

    public void preAttack()
    {
        // Plays the shot animation once, then sets a very short delay, so mUpdate calls
        // fireAttack.
        SetAnimation(animas["shootAni"], false, 1);
        attackDelay = 0.01f;
    }

    public void fireAttack()
    {
        attack();
    }


    /// <summary>
    /// Spawns the shot from the current physics body position. Aim, speed, crit and owner all come
    /// from ownerHero, so hits count as the owner's.
    /// </summary>
    public void attack()
    {
        float x = MBody.Pos.x;
        float y = MBody.Pos.y;

        string resName = "bullet_zdbq";
        // Skins listed in BulletResDic replace the default bullet resource.
        if (HeroConfig.BulletResDic.ContainsKey(ownerHero.SkinId))
        {
            resName = HeroConfig.BulletResDic[ownerHero.SkinId];
        }
        GameObject bulletObj = SingtonMgr.bulletFactory.createBullet(resName);
        bulletObj.name = resName;
        bulletObj.transform.position = new Vector3(x, y, 0);
        bulletObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, AttackDeg));
        AttackController bulletCtrl = bulletObj.GetComponent<AttackController>();
        // The cast result is used without a check, so the bullet prefab's AttackController must be
        // a BulletController.
        BulletController bulletController = bulletCtrl as BulletController; 
        bulletController.setOwner(ownerHero);
        float angle = Mathf.Deg2Rad * AttackDeg;
        // Velocity is the owner's BulletSpeed split by AttackDeg. For example, speed 10 at 90
        // degrees gives (0, 10), and at 180 gives (-10, 0).
        bulletController.setVelocity(ownerHero.getAttrManager().BulletSpeed * Mathf.Cos(angle),
            ownerHero.getAttrManager().BulletSpeed * Mathf.Sin(angle));
        bulletController.updateDeg(angle);
        bulletController.StartPos = new Vector2(x, y);
        
        // The damage multiplier and crit value are fixed at fire time. Crit is computed once per
        // shot from the owner's attributes, not per hit.
        bulletCtrl.DamageMult = 0.85f;
        int critVal = BattleCal.calCritVal(ownerHero.getAttrManager());
        bulletCtrl.CritVal = critVal;
        bulletCtrl.updateTime = 0.08f;
        bulletCtrl.updateRTime = 0.08f;
        bulletCtrl.updateFunc = null;
        bulletCtrl.updateFunc = ((time) =>
        {
            // Collects bodies within 1.6 units of the bullet's physics body each time the callback
            // runs. Heroes, towers and ores are hurt only when their team differs from the owner's
            // team.
            List<PhysicsBody> bodys = PhysicsWorld.Instance.OverlapCircleAll(bulletCtrl.MBody.Pos, 1.6f, Constant.BulletBit, Constant.HeroBit);
            if (null != bodys)
            {
                int sputImgCount = 0;
                for (int i = 0; i < bodys.Count; i++)
                {
                    PhysicsBody body = bodys[i];
                    if (null != body.MGameObject)
                    {
                        if (body.MGameObject.CompareTag("Hero"))
                        {
                            // GetComponent is used without a null check, so every body tagged Hero
                            // must carry a HeroBase. The Tower and Ore branches make the same
                            // assumption.
                            HeroBase tempHero = body.MGameObject.GetComponent<HeroBase>();
                            if (tempHero.TeamId != ownerHero.TeamId)
                            {
                                tempHero.getHurt(bulletCtrl,1);
                                sputImgCount++;
                            }
                        }
                        else if (body.MGameObject.CompareTag("Tower"))
                        {
                            Tower tower = body.MGameObject.GetComponent<Tower>();
                            if (tower.TeamId != ownerHero.TeamId)
                            {
                                tower.getHurt(bulletCtrl);
                                sputImgCount++;
                            }
                        }
                        else if (body.MGameObject.CompareTag("Ore"))
                        {
                            Ore tempOre = body.MGameObject.GetComponent<Ore>();
                            if (tempOre.TeamId != ownerHero.TeamId)
                            {
                                tempOre.getHurt(bulletCtrl,1);
                                sputImgCount++;
                            }
                        }
                    }
                }
                
                
                
            }
            //爆炸特效
            string effect = "baozha_yj_1_88";
            // The explosion effect is picked by owner skin. Skins 124 and 157 share one effect;
            // any other skin uses the default. It is spawned even when nothing was hit, because it
            // sits outside the null check.
            if (ownerHero.SkinId == Constant.SKIN_YX_93)
            {
                effect = "baozha_yj_1_93";
            }
            else if (ownerHero.SkinId == Constant.SKIN_YX_124)
            {
                effect = "baozha_yj_124";
            }
            else if (ownerHero.SkinId == Constant.SKIN_YX_157)
            {
                effect = "baozha_yj_124";
            }
			GameObject bombObj = SingtonMgr.effectFactory.createEffect(effect);
			bombObj.name = effect;
			bombObj.transform.position = bulletCtrl.transform.position;
        
        }
        );
        //嗔怒buff
        bulletCtrl.addBuff(new BuffParam(10043, -1, -1, 0, null));
    }
    

    public override void dead(int dir = 0)
    {
        
    }

    public override HeroBase lockMonster()
    {
        // Finds the nearest valid target within 10 units. A candidate replaces the current pick
        // only if it is closer by at least 1e-05, so among near-equal distances the first one met
        // wins.
        Vector2 src = getRPosition();
        HeroBase forwardTarget = null;
        float dis = 10f;
        foreach (HeroController other in HeroManger.Instance.heroMaps.Values)
        {
            if (other.Uid == Uid)
            {
                continue;
            }
            // In ONE_VS_ALL every other living, visible hero counts. Otherwise only heroes whose
            // team differs from this unit's TeamId count.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL ||
                (SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && other.TeamId != TeamId))
            {
                if (other.Alive && !other.Hide)
                {
                    Vector2 target = other.getRPosition();
                    // Plain Euclidean distance. For example, (0,0) to (3,4) is 5.
                    float curDis = Mathf.Sqrt(Mathf.Pow(src.x - target.x, 2) + Mathf.Pow(src.y - target.y, 2));
                    if ((dis - curDis) >= 1e-05f)
                    {
                        dis = curDis;
                        forwardTarget = other;
                    }
                }
            }

        }

        //切磋或保护模式增加必要的怪物攻击目标
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK ||
            SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PROTECT)
        {
            // This fallback is reached only when no hero was found, so dis is still 10 and the
            // same 10-unit limit applies to monsters.
            if (forwardTarget == null)
            {
                foreach (Monster monster in HeroManger.Instance.monsterMap.Values)
                {
                    if (monster.Alive && !monster.Hide)
                    {
                        Vector2 target = monster.getRPosition();
                        float curDis = Mathf.Sqrt(Mathf.Pow(src.x - target.x, 2) + Mathf.Pow(src.y - target.y, 2));
                        if ((dis - curDis) >= 1e-05f)
                        {
                            dis = curDis;
                            forwardTarget = monster;
                        }
                    }
                }   
            }

            //攻击敌方英雄
            if (forwardTarget == null)
            {
                // Unlike the first loop, this one filters by ownerHero's Uid and TeamId.
                foreach (HeroController hero in HeroManger.Instance.enemyHeroMap.Values)
                {
                    if (hero.Uid != ownerHero.Uid && hero.TeamId != ownerHero.TeamId )
                    {
                        if (hero.Alive && !hero.Hide)
                        {
                            Vector2 target = hero.getRPosition();
                            float curDis = Mathf.Sqrt(Mathf.Pow(src.x - target.x, 2) + Mathf.Pow(src.y - target.y, 2));
                            if ((dis - curDis) >= 1e-05f)
                            {
                                dis = curDis;
                                forwardTarget = hero;
                            }
                        }
                    }
                }
            }
        }

        if (null != forwardTarget)
        {
            return forwardTarget;
        }

        return null;
    }


    public override HeroBase lockFrontMonster()
    {
        // Like lockMonster, but it needs ai.attackTest to pass and a distance of 5 or less. It
        // also turns the unit toward the chosen target, so ai must exist.
        Vector2 src = getRPosition();
        HeroController forwardTarget = null;
        float dis = 10f;
        int direction = 1;
        foreach (HeroController other in HeroManger.Instance.heroMaps.Values)
        {
            if (other.Uid == Uid)
            {
                continue;
            }
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL ||
                (SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && other.TeamId != TeamId))
            {
                if (other.Alive && !other.Hide)
                {
                    Vector2 target = other.getRPosition();
                    if (ai.attackTest(other))
                    {
                        float curDis = Mathf.Sqrt(Mathf.Pow(src.x - target.x, 2) + Mathf.Pow(src.y - target.y, 2));
                        if (curDis <= 5f && (dis - curDis) >= 1e-05f)
                        {
                            dis = curDis;
                            forwardTarget = other;
                            
                            // Faces left only when the target is more than 1e-05 to the left. An
                            // equal x counts as right.
                            if ((src.x - target.x) > 1e-05f)
                            {
                                direction = -1;
                            }
                            else
                            {
                                direction = 1;
                            }
                        }
                    }
                }
            }
        }

        if (null != forwardTarget)
        {
            // Facing changes only when a target was found.
            setDirection(direction);

            return forwardTarget;
        }

        return null;
    }


    public Judian lockJudian()
    {
        // Always returns null.
        return null;
    }

    // 获取掉落矿石
    public Ore lockOre()
    {
        // On map "battle16", team 1's owner gets no ore target at all.
        if (Model.battleVo.battleMap == "battle16" && ownerHero.TeamId == 1)
        {
            return null;
        }
        // The opposing camp is 2 for teamId 1 and 1 for any other team. Ore key 1 in that camp
        // must exist, or the lookup below throws.
        int dropOreCamp = teamId == 1 ? 2 : 1;
        
        if (null != SingtonMgr.gameManager.GameMap)
        {
            // The enemy camp's ore 1 takes priority whenever it is alive. The neutral group 3 is
            // only searched when it is dead.
            if (SingtonMgr.gameManager.GameMap.OreDic[dropOreCamp][1].Alive)
            {
                return SingtonMgr.gameManager.GameMap.OreDic[dropOreCamp][1];
            }
            
            if (null == tempOres)
            {
                tempOres = new List<Ore>();
            }
            tempOres.Clear();
            if (Model.battleVo.battleMap != "battle16")
            {
                foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[3].Values)
                {
                    if (ore.Alive)
                    {
                        tempOres.Add(ore);
                    }
                }
            }
            
            if (tempOres.Count > 0)
            {
                // Reseeding with the frame plus flagId makes the pick repeatable for the same
                // frame and flag. For example, with 3 alive ores, Range(0,3) returns 0, 1 or 2.
                Random.seed = AppDelegate.curFrame + flagId;
                int val = Random.Range(0, tempOres.Count);
                Debug.Log("tempOres [val]   " + tempOres[val].curFloorId);
                return tempOres[val];
            }
            return null;
        }

        return null;
    }

    // 获取塔
    public Tower lockTower()
    {
        Map map = SingtonMgr.gameManager.GameMap;
        if (null == map)
        {
            return null;
        }
        int midAliveTowerCount = 0;
        // map is known to be non-null here. Keys 1 and 2 of towerDic[3] must
        // exist here, or the lookup throws.
        if (map.towerDic[3][1].Alive)
        {
            midAliveTowerCount += 1;
        }

        if (map.towerDic[3][2].Alive)
        {
            midAliveTowerCount += 1;
        }

        if (midAliveTowerCount > 0)
        {
            // The frame-plus-flagId reseed happens before the first draw, so each Random.Range call
            // here starts from a known state.
            Random.seed = AppDelegate.curFrame + flagId;
            // An rd of 0 ignores the middle towers even when they are alive and falls through to
            // the lane choice below.
            int rd = Random.Range(0, 2);
            if (rd == 1)
            {
                if (midAliveTowerCount == 1)
                {
                    // With one middle tower alive, that tower is returned without a second draw.
                    return map.towerDic[3][1].Alive ? map.towerDic[3][1] : map.towerDic[3][2];
                }

                // This second draw continues from the state left by the first, over a range of
                // 1 to 2.
                // Range is max-exclusive, so rd2 is 1 or 2, matching the two middle tower keys.
                int rd2 = Random.Range(1, 3);
                return map.towerDic[3][rd2];
            }
        }

        if (null != map)
        {
            // Lane towers are taken from the enemy team, while the own team's towers only steer
            // the choice of rd. towerDic must contain both TeamId and eTeamId, or the indexing
            // throws.
            int eTeamId = TeamId == 1 ? 2 : 1;
            if (map.towerDic[eTeamId].Count != 0)
            {
                // This reseed uses the same sum as before, so within one frame with the same
                // flagId it repeats the earlier draw.
                Random.seed = AppDelegate.curFrame + flagId;
                int rd = Random.Range(0, 2);

                // If own towers 5 and 3 are idle while 4 or 2 is attacking, rd is forced to 0. The
                // mirror case below forces rd to 1. Otherwise the random draw stands.
                if (map.towerDic[TeamId].ContainsKey(5) && !map.towerDic[TeamId][5].Attacking
                                                        && map.towerDic[TeamId].ContainsKey(3) && !map.towerDic[TeamId][3].Attacking)
                {
                    if ((map.towerDic[TeamId].ContainsKey(4) && map.towerDic[TeamId][4].Attacking)
                        || (map.towerDic[TeamId].ContainsKey(2) && map.towerDic[TeamId][2].Attacking))
                    {
                        rd = 0;
                    }
                }
                else if (map.towerDic[TeamId].ContainsKey(4) && !map.towerDic[TeamId][4].Attacking
                                                        && map.towerDic[TeamId].ContainsKey(2) && !map.towerDic[TeamId][2].Attacking)
                {
                    if ((map.towerDic[TeamId].ContainsKey(5) && map.towerDic[TeamId][5].Attacking)
                        || (map.towerDic[TeamId].ContainsKey(3) && map.towerDic[TeamId][3].Attacking))
                    {
                        rd = 1;
                    }
                }

                if (rd == 0)
                {
                    // On rd 0, the first alive tower in the order 4, 2, 1 is returned.
                    if (map.towerDic[eTeamId].ContainsKey(4) &&
                        map.towerDic[eTeamId][4].Alive)
                    {
                        return map.towerDic[eTeamId][4];
                    }
                    else if (map.towerDic[eTeamId].ContainsKey(2) &&
                             map.towerDic[eTeamId][2].Alive)
                    {
                        return map.towerDic[eTeamId][2];
                    }
                    else if (map.towerDic[eTeamId].ContainsKey(1) &&
                             map.towerDic[eTeamId][1].Alive)
                    {
                        return map.towerDic[eTeamId][1];
                    }
                }
                else if (rd == 1)
                {
                    // On rd 1, the order is TOWER_CAMP_FIVE, TOWER_CAMP_THREE, then 1. null is
                    // returned if none of the checked towers is alive.
                    if (map.towerDic[eTeamId].ContainsKey(Constant.TOWER_CAMP_FIVE) &&
                        map.towerDic[eTeamId][Constant.TOWER_CAMP_FIVE].Alive)
                    {
                        return map.towerDic[eTeamId][Constant.TOWER_CAMP_FIVE];
                    }
                    else if (map.towerDic[eTeamId].ContainsKey(Constant.TOWER_CAMP_THREE) &&
                             map.towerDic[eTeamId][Constant.TOWER_CAMP_THREE].Alive)
                    {
                        return map.towerDic[eTeamId][Constant.TOWER_CAMP_THREE];
                    }
                    else if (map.towerDic[eTeamId].ContainsKey(1) &&
                             map.towerDic[eTeamId][1].Alive)
                    {
                        return map.towerDic[eTeamId][1];
                    }
                }
            }
        }

        return null;
    }

    public void onContactBegin(ConcactInfo info)
    {
        // The other body is whichever of the pair is not mBody.
        PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if(null == otherBody.MGameObject)
        {
            return;
        }

        if (otherBody.MGameObject.CompareTag("Ground"))
        {
            switch (info.Dir)
            {
                // Dir 1 marks a landing. groundNum counts the grounds being stood on, so standing
                // across two floors gives 2, and leaving one keeps the unit grounded.
                case 1:
                    grounded = true;
                    groundNum++;
                    onJumpGround();
                    if (otherBody.MGameObject.layer == 10)
                    {
                        // Only objects on layer 10 carry a floor id, parsed from the object's
                        // name.
                        curFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
                    }
                    // Only the first shape's CanCross flag is read to decide whether a down-jump
                    // is possible.
                    canDownJump = otherBody.Shapes[0].CanCross;
                    break;
                // Dir 3 and 4 record this floor as the front floor rather than changing grounded
                // state.
                case 3:
                case 4:
                    if (otherBody.MGameObject.layer == 10)
                    {
                        int tFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
                        setFrontFloorId(tFloorId);
                    }
                    break;
            }
            
            // The latest direction for each ground body is kept, so onContactEnd knows which state
            // to undo when the contact ends.
            if (collideWithGroundDirDic.ContainsKey(otherBody.Id))
            {
                collideWithGroundDirDic[otherBody.Id] = info.Dir;
            }
            else
            {
                collideWithGroundDirDic.Add(otherBody.Id, info.Dir);
            }
        }
    }

    public void onContactPre(ConcactInfo info)
    {
    }

    public void onContactPost(ConcactInfo info)
    {        
        PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if(null == otherBody.MGameObject)
        {
            return;
        }

        if (otherBody.MGameObject.CompareTag("Ground"))
        {
            // Runs on every post step of a dir 1 ground contact. It keeps grounded set, raises
            // groundNum to at least 1, and clears jumping.
            if (info.Dir == 1)
            {
                grounded = true;
                if (groundNum <= 0)
                {
                    groundNum = 1;
                }
                jumping = false;
                if (otherBody.MGameObject.layer == 10)
                {
                    curFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
                }
                canDownJump = otherBody.Shapes[0].CanCross;
                //一般只有死亡的情况下需要
                float curMoveX = getVelocity().x;
                // While dead, horizontal speed moves 1 toward zero per contact step. For example,
                // -2.5 goes to -1.5, then -0.5, then 0.
                if (!alive)
                {
                    if (Mathf.Abs(curMoveX) > 0)
                    {
                        if (curMoveX < 0)
                        {
                            curMoveX = Math.Min(curMoveX + 1, 0);
                            setVelocityX(curMoveX);
                        }
                        else
                        {
                            curMoveX = Math.Max(curMoveX - 1, 0);
                            setVelocityX(curMoveX);
                        }
                    }
                }

            }
        }
    }

    public void onContactEnd(ConcactInfo info)
    {
        PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if(null == otherBody.MGameObject)
        {
            return;
        }

        if (otherBody.MGameObject.CompareTag("Ground"))
        {
            // A body with no recorded direction gives 0, which matches no case and changes
            // nothing.
            int dir = collideWithGroundDirDic.ContainsKey(otherBody.Id) ? collideWithGroundDirDic[otherBody.Id] : 0;
            switch (dir)
            {
                case 1:
                    // groundNum is lowered per ground left, and grounded is only cleared once no
                    // ground contacts remain.
                    groundNum--;
                    if (groundNum <= 0)
                    {
                        grounded = false;
                    }
                    break;
                case 3:
                case 4:
                    if (otherBody.MGameObject.layer == 10)
                    {
                        int tFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
                        // The front floor id is cleared only when the floor being left is the
                        // current front floor, so ending contact with another wall keeps it.
                        if (tFloorId == curFrontFloorId)
                        {
                            setFrontFloorId(0);   
                        }
                    }
                    break;
            }
        }
    }
}
