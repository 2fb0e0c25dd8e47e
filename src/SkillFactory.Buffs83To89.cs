/*
 * Builds BuffBase objects for a set of hero skills by attaching startFunc, endFunc and sometimes
 * effectFunc closures that capture the hero and local values, so whatever runs the buff drives
 * spawning, contact handling and cleanup. Several buffs create a trigger sensor: a PhysicsBody
 * with one trigger shape is tied to an ObjectController whose contactBeginFunc and contactEndFunc
 * add or end buffs on heroes that enter or leave it. getTargetPos finds the nearest live enemy
 * target for aiming, falling back from monsters or heroes to towers or ores depending on the
 * battle type. createNZJian spawns one skill bullet and is called in a loop by createBuff89.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

partial class SkillFactory
{

    /// <summary>
    /// Type 30003 lasting 3 seconds; the rifleshoot2 animation is started as soon as this factory
    /// runs, before startFunc, while the sensor and its effect are only built inside startFunc.
    /// </summary>
    public static BuffBase createBaGuaBuff(HeroBase hc_)
    {
        BuffBase mBuff = new BuffBase();
        mBuff.Type = 30003;
        mBuff.DelayTime = 0.01f;
        mBuff.Time = 3f;
        hc_.SetAnimation("rifleshoot2", false, 2);
        mBuff.startFunc = () =>
        {
            // Default effect name, replaced for skin ids 109 and 189; the chosen name is also
            // given to the GameObject.
            string effectName = "effect_zgl_beskil_106";
            if (hc_.SkinId == 109)
            {
                effectName = "effect_zgl_beskil_109";
            }
            else if (hc_.SkinId == 189)
            {
                effectName = "effect_zgl_beskil_189";
            }
            GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
            var pos = hc_.getRPosition();
            effectObj.transform.position = pos;
            effectObj.name = effectName;
            // The controller's Time uses the same 3-second value as mBuff.Time.
            ObjectController objectController = SingtonMgr.objectFactory.createObject(effectObj, true);
            objectController.Time = 3f;
            // GravitySacel 0 keeps gravity from acting on the sensor body, which is placed at the
            // hero's position taken when startFunc runs.
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = effectObj;
            body.EventDispter = objectController;
            body.GravitySacel = 0;
            body.IsStatic = false;
            body.Pos = new Vector2(pos.x, pos.y);

            // A radius-5 trigger circle in the SensorBit category masked against HeroBit, so only
            // hero bodies produce contact callbacks.
            ShapeInfo shapeInfo0 = new ShapeInfo();
            shapeInfo0.type = ShapeType.Circle;
            shapeInfo0.isTrigger = true;
            shapeInfo0.radius = 5;
            shapeInfo0.categoryBit = Constant.SensorBit;
            shapeInfo0.maskBit = Constant.HeroBit;
            body.createShape(shapeInfo0);
            objectController.MBody = body;
            // The sensor can be reported as either Body1 or Body2, so the other body is chosen by
            // comparing ids.
            objectController.contactBeginFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody;
                if (info.Body1.Id == body.Id)
                {
                    otherBody = info.Body2;
                }
                else
                {
                    otherBody = info.Body1;
                }

                // Heroes on the caster's team, the caster included, receive buff 10047 and all
                // other heroes receive 10048, each with value 1 and time 3.
                if (otherBody.MGameObject.tag == "Hero")
                {
                    HeroBase victim = otherBody.MGameObject.GetComponent<HeroBase> ();
                    if (victim.TeamId == hc_.TeamId)
                    {
                        victim.buffManager.addBuff(createBuff(new BuffParam(10047, 1, 3f, 0f), victim, null, 0f));
                    }
                    else
                    {
                        victim.buffManager.addBuff(createBuff(new BuffParam(10048, 1, 3f, 0f), victim, null, 0f));
                    }
                }
            };
            // Mirrors contactBeginFunc: leaving the circle ends the same buff type by team.
            // endBuffByType works by type, so it also ends a 10047 or 10048 buff that came from
            // another source.
            objectController.contactEndFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody;
                if (info.Body1.Id == body.Id)
                {
                    otherBody = info.Body2;
                }
                else
                {
                    otherBody = info.Body1;
                }

                if (otherBody.MGameObject.tag == "Hero")
                {
                    HeroBase victim = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (victim.TeamId == hc_.TeamId)
                    {
                        victim.buffManager.endBuffByType(10047);
                    }
                    else
                    {
                        victim.buffManager.endBuffByType(10048);
                    }
                }
            };
            return true;
        };

        // Nothing to undo here; the sensor object's span comes from objectController.Time.
        mBuff.endFunc = () =>
        {
            return true;
        };
        return mBuff;
    }

    /// <summary>
    /// Returns the body position of the nearest qualifying target strictly closer than minDis, also
    /// storing it on trackCtrl when one is given, or Vector2.zero when nothing qualifies. minDis
    /// serves as both search radius and running best distance: it shrinks to each closer candidate
    /// found.
    /// </summary>
    public static Vector2 getTargetPos(HeroBase owner, float minDis = 8f, TrackBulletController trackCtrl = null)
    {
        Vector2 pos = owner.getRPosition();
        HeroBase target = null;
        Tower tower = null;
        Ore ore = null;
        // In PROTECT and SPECIAL_TASK battles monsters are searched first, and enemy heroes only
        // when no monster qualified.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PROTECT ||
            SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            foreach (var mc in HeroManger.Instance.monsterMap.Values)
            {
                // A candidate must not be the owner, must be on another team, alive and not
                // hidden.
                if (mc.Uid != owner.Uid &&
                    mc.TeamId != owner.TeamId &&
                    mc.Alive && !mc.Hide)
                {
                    Vector2 p1 = mc.getRPosition();
                    // Euclidean distance. Example: owner at (0,0), monster at (3,4): dis = 5; with
                    // minDis 8, 8 - 5 = 3 passes the 0.00001 margin, so it becomes the target and
                    // minDis drops to 5. A later candidate at exactly 5 fails, so the first of
                    // equal distances wins.
                    float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                    if (minDis - dis >= 0.00001f)
                    {
                        minDis = dis;
                        target = mc;
                    }   
                }
            }
            // Unity objects convert to bool, false when the reference is null.
            if (target)
            {
                if (trackCtrl)
                {
                    trackCtrl.targetHero = target;
                }
                // Distance is measured with getRPosition, but the returned point is the body
                // position.
                return target.MBody.Pos;
            }
            else
            {
                // Reached only when no monster qualified, so minDis still holds the caller's value
                // here.
                foreach (var hc in HeroManger.Instance.enemyHeroMap.Values)
                {
                    if (hc.Uid != owner.Uid &&
                        hc.TeamId != owner.TeamId &&
                        hc.Alive && !hc.Hide)
                    {
                        Vector2 p1 = hc.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                        if (minDis - dis >= 0.00001f)
                        {
                            minDis = dis;
                            target = hc;
                        }
                    }
                }
                if (target)
                {
                    if (trackCtrl)
                    {
                        trackCtrl.targetHero = target;
                    }
                    return target.MBody.Pos;
                }
            }
        }
        else
        {
            // In all other battle types every hero in heroMaps is a candidate, under the same
            // filter.
            foreach (var hc in HeroManger.Instance.heroMaps.Values)
            {
                if (hc.Uid != owner.Uid &&
                    hc.TeamId != owner.TeamId &&
                    hc.Alive && !hc.Hide)
                {
                    Vector2 p1 = hc.getRPosition();
                    float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                    if (minDis - dis >= 0.00001f)
                    {
                        minDis = dis;
                        target = hc;
                    }
                }
            }
            if (target)
            {
                if (trackCtrl)
                {
                    trackCtrl.targetHero = target;
                }
                return target.MBody.Pos;
            }

            // Towers are searched only in RANK_BATTLE and only when no hero qualified, so minDis
            // is still the original radius. Team 1 targets team 2's towers; any other team id
            // targets team 1's.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
            {
                int teamid = (owner.TeamId == 1) ? 2 : 1;
                foreach (var t in SingtonMgr.gameManager.GameMap.towerDic[teamid].Values)
                {
                    if (t.Alive)
                    {
                        Vector2 p1 = t.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                        if (minDis - dis >= 0.00001f)
                        {
                            minDis = dis;
                            // trackCtrl is overwritten on each closer tower, so it ends on the
                            // nearest one.
                            if (trackCtrl)
                            {
                                trackCtrl.targetTower = t;
                            }
                            tower = t;
                        }
                    }
                }
                if (tower)
                {
                    return tower.MBody.Pos;
                }
            }

            // ORE_CAR battles: when the map is "battle16" and the owner is on team 1, no ore is
            // searched and the method falls through to Vector2.zero.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
            {
                if (Model.battleVo.battleMap == "battle16" && owner.TeamId == 1)
                {
                
                }
                else
                {
                    int teamid1 = (owner.TeamId == 1) ? 2 : 1;
                    // Only the entry with key 1 in the opposing team's ore dictionary is checked;
                    // if it is alive and in range, it is returned at once without looking at other
                    // ores.
                    if (SingtonMgr.gameManager.GameMap.OreDic[teamid1][1].Alive)
                    {
                        Ore o = SingtonMgr.gameManager.GameMap.OreDic[teamid1][1];
                        Vector2 p1 = o.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                        if (minDis - dis >= 0.00001f)
                        {
                            minDis = dis;
                            if (trackCtrl)
                            {
                                trackCtrl.targetOre = o;
                            }
                            return o.MBody.Pos;
                        }
                    }
                    // Otherwise, on maps other than "battle16", the ores under key 3 are scanned
                    // for the nearest live one, with trackCtrl updated on each closer ore.
                    if (Model.battleVo.battleMap != "battle16")
                    {
                        foreach (var t in SingtonMgr.gameManager.GameMap.OreDic[3].Values)
                        {
                            if (t.Alive)
                            {
                                Vector2 p1 = t.getRPosition();
                                float dis = Mathf.Sqrt(Mathf.Pow(pos.x - p1.x, 2) + Mathf.Pow(pos.y - p1.y, 2));
                                if (minDis - dis >= 0.00001f)
                                {
                                    minDis = dis;
                                    if (trackCtrl)
                                    {
                                        trackCtrl.targetOre = t;
                                    }
                                    ore = t;
                                }
                            }
                        }
                    }
                    if (ore)
                    {
                        return ore.MBody.Pos;
                    }
                }
            }

        }

        // Reached when no candidate was strictly closer than minDis.
        return Vector2.zero;
    }
    /// <summary>
    /// Type 30004 lasting 9 seconds: startFunc tints the skeleton, resets skill timing and clears
    /// attackTimes, and endFunc restores the colour and then kills the hero.
    /// </summary>
    public static BuffBase createKuangBaoBuff(HeroBase hc_)
    {
        BuffBase mBuff = new BuffBase();
        mBuff.Effect = 1f;
        mBuff.Type = 30004;
        mBuff.Time = 9f;
        mBuff.startFunc = () =>
        {
            // Red tint, with green and blue at half.
            hc_.skeletonAnimation.Skeleton.SetColor(new UnityEngine.Color(1.0f, 0.5f, 0.5f));
            hc_.getSkillManager().resetSkillTime(false, 1);
            hc_.attackTimes = 0;
            return true;
        };

        mBuff.endFunc = () =>
        {
            hc_.skeletonAnimation.Skeleton.SetColor(UnityEngine.Color.white);
            // The buff's end always kills the hero; kill info is recorded only for heroes that are
            // not copies, using the hero's own beKillFlag, RUid and hateUids, with bullet as the
            // attack type.
            hc_.dead(0);
            if (!hc_.isCopy)
            {
                SingtonMgr.gameData.updateKillInfo(hc_.beKillFlag, hc_.RUid, hc_.hateUids, EAttackType.Bullet);
            }
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// Each application flips the hero between two modes via skillVal, lasting only 0.01. Only
    /// skillVal 1 with more than 20% HP enters mode 2; any other skillVal, or HP at or below 20%,
    /// returns to mode 1.
    /// </summary>
    public static BuffBase createBuff83(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase mBuff = new BuffBase(buffData);
        mBuff.Time = 0.01f;
        mBuff.startFunc = () =>
        {
            if (hc_.skillVal == 1 && hc_.getAttrManager().getHpPercent() > 20f)
            {
                hc_.skillVal = 2;
                // Mode 2 halves the shot delay: a RealShootDelay of 0.4 gives ShootDelay 0.2.
                hc_.getAttrManager().ShootDelay = (float)hc_.getAttrManager().RealShootDelay / 2;
                hc_.skeletonAnimation.Skeleton.SetColor(new UnityEngine.Color(1.0f, 0.5f, 0.5f));
            }
            else
            {
                hc_.skillVal = 1;
                // Mode 1 restores the real shot delay and white colour.
                hc_.getAttrManager().ShootDelay = hc_.getAttrManager().RealShootDelay;
                hc_.skeletonAnimation.Skeleton.SetColor(new UnityEngine.Color(1.0f, 1.0f, 1.0f));
            }
            return true;
        };

        mBuff.endFunc = () =>
        {
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// Creates a copy hero when the buff starts, and afterwards recreates one each time the counter
    /// in CurVal reaches 10 while the hero has no copy.
    /// </summary>
    public static BuffBase createBuff84(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase mBuff = new BuffBase(buffData);
        mBuff.EffectTime = 1;
        mBuff.CurVal = 0;
        mBuff.startFunc = () =>
        {
            HeroManger.Instance.preCreateCopyHeroFunc(hc_ as HeroController);
            return true;
        };

        mBuff.endFunc = () =>
        {
            return true;
        };
        mBuff.effectFunc = () =>
        {
            // Each effectFunc call made while there is no copy adds EffectTime, which is 1. After
            // ten such calls CurVal reaches 10, a copy is requested and the counter resets. While
            // a copy exists the counter keeps its value, so it resumes from there once the copy is
            // gone.
            if (null == hc_.myCopyHero)
            {
                mBuff.CurVal += (float)mBuff.EffectTime;
                if ((float)mBuff.CurVal >= 10)
                {
                    HeroManger.Instance.preCreateCopyHeroFunc(hc_ as HeroController);
                    mBuff.CurVal = 0;
                }
            }
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// Spawns one skill bullet at pos, flying along the hero's AttackDeg with a flight time that
    /// grows as the hero's HP falls.
    /// </summary>
    public static void createNZJian(HeroBase hc_, Vector2 pos)
    {
        string skillBulletName = "effect_jian_nz_123";
        // Default bullet name, replaced for skin ids 129 and 217.
        if (hc_.SkinId == 129)
        {
            skillBulletName = "effect_jian_nz_129";
        }
        else if (hc_.SkinId == 217)
        {
            skillBulletName = "effect_jian_nz_217";
        }
        GameObject bullet = SingtonMgr.bulletFactory.createBullet(skillBulletName);
        bullet.name = skillBulletName;
        bullet.transform.position = new Vector3(pos.x, pos.y, 0f);
        // The rotation uses AttackDeg in degrees, while updateDeg and the velocity below use the
        // same angle in radians.
        bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
        AttackController attackCtrl = bullet.GetComponent<AttackController>();
        BulletController bulletCtrl = attackCtrl as BulletController;
        bulletCtrl.setOwner(hc_, true);
        bulletCtrl.isSkill = true;
        float ang = Mathf.PI / 180 * hc_.AttackDeg;
        // Speed 25 along the attack direction: at AttackDeg 90 the velocity is (0, 25).
        bulletCtrl.setVelocity(25f * Mathf.Cos(ang), 25f * Mathf.Sin(ang));
        bulletCtrl.updateDeg(ang);
        bulletCtrl.StartPos = new Vector2(pos.x, pos.y);
        float flytime = 0.5f;
        // Below 80% HP, 0.05 is added per whole 20% of HP missing. Examples: 45% gives floor(55 /
        // 20) = 2, so 0.6; 79% gives floor(1.05) = 1, so 0.55; 80% skips the branch and keeps 0.5.
        if (hc_.getAttrManager().getHpPercent() < 80)
        {
            flytime = flytime + Mathf.FloorToInt((100f - hc_.getAttrManager().getHpPercent()) / 20f) * 0.05f;
        }
        bulletCtrl.Time = flytime;
        // Crit is taken from the hero's attributes once, when the bullet spawns.
        attackCtrl.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
        attackCtrl.addBuff(new BuffParam(10053, -1, -1, 0f));
        attackCtrl.addBuff(new BuffParam(10055, -1, -1, 0f));
    }
    /// <summary>
    /// Type 10055 with Time 0; startFunc spawns six bullets around hc_'s position, owned by hitHc_
    /// with skins chosen from hitHc_'s SkinId. Effect takes param.effect when it is positive,
    /// otherwise 1.5.
    /// </summary>
    public static BuffBase createNZQiangBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_)
    {
        BuffBase mBuff = new BuffBase();
        mBuff.Effect = param.effect > 0 ? param.effect : 1.5f;
        mBuff.Time = 0;
        mBuff.Type = 10055;
        // Taken when the buff is created, not when startFunc runs, so the bullets appear where hc_
        // was at creation.
        float sX = hc_.MBody.Pos.x;
        float sY = hc_.MBody.Pos.y;
        mBuff.startFunc = () =>
        {
            string skillBulletName = "effect_jian_nz_123_1";
            if (hitHc_.SkinId == 129)
            {
                skillBulletName = "effect_jian_nz_129_1";
            }
            else if (hitHc_.SkinId == 217)
            {
                skillBulletName = "effect_jian_nz_217_1";
            }
            GameObject bullet = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet.name = skillBulletName;
            // Two bullets sit 2 above and 2 below (x offset -0.2) with angle 0. The other four sit
            // at (±2.2, ±1) angled 120, 60, -120 and -60 degrees, with updateDeg given the same
            // angles in radians (PI / 3 * 2 is 120 degrees).
            bullet.transform.position = new Vector3(sX - 0.2f, sY + 2f, 0f);
            bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            AttackController attackCtrl = bullet.GetComponent<AttackController>();
            BulletController bulletCtrl = attackCtrl as BulletController;
            // Each bullet lasts 2, deals 4 times damage, carries buff 10054 and takes its crit
            // from hc_'s attributes.
            bulletCtrl.setOwner(hitHc_, false);
            bulletCtrl.Time = 2;
            bulletCtrl.DamageMult = 4;
            bulletCtrl.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl.updateDeg(0);


            GameObject bullet1 = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet1.name = skillBulletName;
            bullet1.transform.position = new Vector3(sX - 0.2f, sY - 2f, 0f);
            bullet1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            AttackController attackCtrl1 = bullet1.GetComponent<AttackController>();
            BulletController bulletCtrl1 = attackCtrl1 as BulletController;
            bulletCtrl1.setOwner(hitHc_, false);
            bulletCtrl1.Time = 2;
            bulletCtrl1.DamageMult = 4;
            bulletCtrl1.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl1.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl1.updateDeg(0);

            GameObject bullet2 = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet2.name = skillBulletName;
            bullet2.transform.position = new Vector3(sX - 2.2f, sY - 1f, 0f);
            bullet2.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 120));
            AttackController attackCtrl2 = bullet2.GetComponent<AttackController>();
            BulletController bulletCtrl2 = attackCtrl2 as BulletController;
            bulletCtrl2.setOwner(hitHc_, false);
            bulletCtrl2.Time = 2;
            bulletCtrl2.DamageMult = 4;
            bulletCtrl2.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl2.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl2.updateDeg(Mathf.PI / 3 * 2);


            GameObject bullet3 = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet3.name = skillBulletName;
            bullet3.transform.position = new Vector3(sX + 2.2f, sY - 1f, 0f);
            bullet3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 60));
            AttackController attackCtrl3 = bullet3.GetComponent<AttackController>();
            BulletController bulletCtrl3 = attackCtrl3 as BulletController;
            bulletCtrl3.setOwner(hitHc_, false);
            bulletCtrl3.Time = 2;
            bulletCtrl3.DamageMult = 4;
            bulletCtrl3.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl3.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl3.updateDeg(Mathf.PI / 3);


            GameObject bullet4 = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet4.name = skillBulletName;
            bullet4.transform.position = new Vector3(sX - 2.2f, sY + 1f, 0f);
            bullet4.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -120));
            AttackController attackCtrl4 = bullet4.GetComponent<AttackController>();
            BulletController bulletCtrl4 = attackCtrl4 as BulletController;
            bulletCtrl4.setOwner(hitHc_, false);
            bulletCtrl4.Time = 2;
            bulletCtrl4.DamageMult = 4;
            bulletCtrl4.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl4.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl4.updateDeg(-Mathf.PI / 3 * 2);


            GameObject bullet5 = SingtonMgr.bulletFactory.createBullet(skillBulletName);
            bullet5.name = skillBulletName;
            bullet5.transform.position = new Vector3(sX + 2.2f, sY + 1f, 0f);
            bullet5.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -60));
            AttackController attackCtrl5 = bullet5.GetComponent<AttackController>();
            BulletController bulletCtrl5 = attackCtrl5 as BulletController;
            bulletCtrl5.setOwner(hitHc_, false);
            bulletCtrl5.Time = 2;
            bulletCtrl5.DamageMult = 4;
            bulletCtrl5.addBuff(new BuffParam(10054, -1, -1, 0f));
            attackCtrl5.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bulletCtrl5.updateDeg(-Mathf.PI / 3);
            return true;
        };
        mBuff.endFunc = () =>
        {
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// Time is -1 and DelayTime 0.3; startFunc fires a column of five NZJian bullets.
    /// </summary>
    public static BuffBase createBuff89(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase mBuff = new BuffBase(buffData);
        mBuff.Time = -1;
        mBuff.DelayTime = 0.3f;
        mBuff.startFunc = () =>
        {
            // Unlike createNZQiangBuff, the position is read when startFunc runs. The column
            // starts 3 above the body and steps down 1.5: offsets +3, +1.5, 0, -1.5 and -3.
            float sX = hc_.MBody.Pos.x;
            float sY = hc_.MBody.Pos.y + 3f;
            for (int i = 0; i < 5; ++i)
            {
                Vector2 pos = new Vector2(sX, sY - i * 1.5f);
                createNZJian(hc_, pos);
            }
            return true;
        };
        mBuff.endFunc = () =>
        {
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// While the buff runs the hero cannot be attacked and carries a rectangular sensor that
    /// damages enemies entering it over time and slows them; endFunc makes the hero attackable
    /// again.
    /// </summary>
    public static BuffBase createBuff2160(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase mBuff = new BuffBase(buffData);
        mBuff.startFunc = () =>
        {
            hc_.SetAnimation("skill1", false, 2);
            hc_.CanBeAttack = false;
            // A bare GameObject only carries the sensor body; its Time is the buff's Time, as read
            // when startFunc runs, plus 0.2.
            GameObject bulletObj = new GameObject();
            ObjectController objectController = SingtonMgr.objectFactory.createObject(bulletObj, false);
            objectController.Time = (float)mBuff.Time + 0.2f;
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = bulletObj;
            body.EventDispter = objectController;
            body.GravitySacel = 0;
            body.IsStatic = false;
            body.Pos = hc_.MBody.Pos;
            ShapeInfo shapeInfo0 = new ShapeInfo();
            shapeInfo0.type = ShapeType.Rect;
            shapeInfo0.isTrigger = true;
            // The rectangle is 3.5 body widths wide and 1.5 body heights tall.
            shapeInfo0.width = (float)hc_.bodyW * 3.5f;
            shapeInfo0.height = (float)hc_.bodyH * 1.5f;
            shapeInfo0.categoryBit = Constant.SensorBit;
            shapeInfo0.maskBit = Constant.HeroBit;
            body.createShape(shapeInfo0);
            objectController.MBody = body;
            // Each update moves the sensor to the hero's body position, so it follows the hero.
            objectController.updateFunc = (dtime) =>
            {
                body.Pos = hc_.MBody.Pos;
            };
            objectController.contactBeginFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody;
                if (info.Body1.Id == body.Id)
                {
                    otherBody = info.Body2;
                }
                else
                {
                    otherBody = info.Body1;
                }

                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase chc = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (chc.TeamId != hc_.TeamId)
                    {
                        // A temporary AttackController owned by the victim exists only so
                        // calDamage can run; it is destroyed right after use.
                        GameObject att = new GameObject();
                        AttackController ac = att.AddComponent<AttackController>();
                        ac.setOwner(chc, false);
                        float value = BattleCal.calDamage(hc_.getAttrManager(), chc.getAttrManager(), ac);

                        // Buff 10021 gets Effect / 100 as its value (Effect 30 gives 0.3) for 5
                        // seconds, plus the computed damage. Buff 10008 gets value 50 for 1 second
                        // when the buff id is 2161 and for 2 seconds otherwise.
                        chc.buffManager.addBuff(createBuff(new BuffParam(10021, (float)mBuff.Effect / 100, 5, 0f), chc, hc_, value));
                        if (buffData.Id == 2161)
                        {
                            chc.buffManager.addBuff(createBuff(new BuffParam(10008, 50, 1, 0f), chc, hc_, 0f));
                        }
                        else
                        {
                            chc.buffManager.addBuff(createBuff(new BuffParam(10008, 50, 2, 0f), chc, hc_, 0f));
                        }

                        UnityEngine.Object.Destroy(att);
                    }
                }
            };
            // Leaving the sensor ends only buff 10021; buff 10008 runs its own time.
            objectController.contactEndFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody;
                if (info.Body1.Id == body.Id)
                {
                    otherBody = info.Body2;
                }
                else
                {
                    otherBody = info.Body1;
                }

                if (otherBody.MGameObject.tag == "Hero")
                {
                    HeroBase chc = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (chc.TeamId != hc_.TeamId)
                    {
                        chc.buffManager.endBuffByType(10021);
                    }
                }
            };
            return true;
        };
        mBuff.endFunc = () =>
        {
            hc_.CanBeAttack = true;
            return true;
        };
        return mBuff;
    }
    /// <summary>
    /// A one-second, three-step sequence kept in Step: the hero vanishes, reappears at the target
    /// x, and on end damages nearby enemies.
    /// </summary>
    public static BuffBase createBuff2150(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase mBuff = new BuffBase(buffData);
        mBuff.Time = 1;
        mBuff.Step = 1;
        mBuff.startFunc = () =>
        {
            hc_.SetAnimation("skill2_1", false, 2);
            return true;
        };
        // Captured when the factory runs: the landing x is the AI's target monster's x if there is
        // one, otherwise the hero's own x; sY is always the hero's y.
        float sX = hc_.MBody.Pos.x;
        float sY = hc_.MBody.Pos.y;
        if (hc_.ai && hc_.ai.targetMonster)
        {
            sX = hc_.ai.targetMonster.MBody.Pos.x;
        }
        mBuff.effectFunc = () =>
        {
            // Step 1 to 2 once Time has dropped to 0.8 from its starting 1. The step advances even
            // when the hero is dead, but only a living hero is hidden.
            if (mBuff.Step == 1 && mBuff.Time <= 0.8f)
            {
                mBuff.Step = 2;
                if (hc_.Alive)
                {
                    hc_.Stop = true;
                    hc_.setMoving(false, 0);
                    hc_.skeletonAnimation.skeleton.A = 0;
                    SpriteRenderer[] bodys = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                    foreach (SpriteRenderer body in bodys)
                    {
                        Color color = body.color;
                        color.a = 0f;
                        body.color = color;
                    }
                    hc_.Hide = true;
                    // BulletBit is subtracted from the alive mask so bullets stop colliding with
                    // the hidden hero; step 2 writes aliveMaskBit back.
                    hc_.MBody.Shapes[0].MaskBit = hc_.aliveMaskBit - Constant.BulletBit;
                    hc_.CanBeAttack = false;
                    hc_.setGravitySacel(0f);
                    hc_.setVelocity(Vector2.zero);

                    // A ground effect marks the landing point (sX, sY - 0.6) for 0.8.
                    GameObject effectObj = SingtonMgr.effectFactory.createEffect("effect_boss_zbj_di");
                    effectObj.transform.position = new Vector3(sX, sY - 0.6f, 0);
                    effectObj.name = "effect_boss_zbj_di";
                    ObjectController objctrl = SingtonMgr.objectFactory.createObject(effectObj, true);
                    objctrl.Time = 0.8f;
                }
            }
            else if (mBuff.Step == 2 && mBuff.Time <= 0.2f)
            {
                hc_.Stop = false;
                hc_.skeletonAnimation.skeleton.A = 1;
                SpriteRenderer[] bodys = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer body in bodys)
                {
                    Color color = body.color;
                    color.a = 1f;
                    body.color = color;
                }
                hc_.Hide = false;
                hc_.MBody.Shapes[0].MaskBit = hc_.aliveMaskBit;
                hc_.CanBeAttack = true;
                Vector2 pos = hc_.MBody.Pos;
                pos.x = sX;
                hc_.MBody.Pos = pos;
                hc_.setGravitySacel(1f);
                hc_.SetAnimation("skill2_2", false, 2);
                mBuff.Step = 3;
            }
            return true;
        };
        mBuff.endFunc = () =>
        {
            // All hero bodies within 3.2 of the hero's position at the end are gathered; only
            // those on another team are hit.
            List<PhysicsBody> players = PhysicsWorld.Instance.OverlapCircleAll(hc_.MBody.Pos, 3.2f, Constant.BulletBit, Constant.HeroBit);
            if (null != players)
            {
                for (int i = 0; i < players.Count; ++i)
                {
                    PhysicsBody body = players[i];
                    if (null != body.MGameObject && body.MGameObject.tag == "Hero")
                    {
                        HeroBase chc = body.MGameObject.GetComponent<HeroBase>();
                        if (chc.TeamId != hc_.TeamId)
                        {
                            GameObject att = new GameObject();
                            AttackController ac = att.AddComponent<AttackController>();
                            ac.setOwner(hc_, false);
                            // Damage multiplier is Effect / 100, so Effect 150 gives 1.5.
                            ac.DamageMult = (float)mBuff.Effect / 100;
                            ac.isSkill = true;
                            chc.getHurt(ac, 1);
                            UnityEngine.Object.Destroy(att);

                            // Buff 10007 lasts 1.5 seconds by default, 2.5 for buff id 2152 and
                            // 3.5 for id 2153.
                            float time = 1.5f;
                            if (buffData.Id == 2152)
                            {
                                time = 2.5f;
                            }
                            else if (buffData.Id == 2153)
                            {
                                time = 3.5f;
                            }
                            chc.buffManager.addBuff(createBuff(new BuffParam(10007, 1, time, 0f), chc, hc_, 0f));
                        }
                    }
                }
            }
            return true;
        };
        return mBuff;
    }
}
