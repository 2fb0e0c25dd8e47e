/*
 * Builds the buffs for one hero's skill set, where each factory returns a BuffBase whose start,
 * per-tick effect and end delegates hold the behaviour that the hero's buff manager later runs.
 * createLXSSkillBuff picks one of two casts from whether the hero is jumping: a grounded cast that
 * keeps a static area at the cast point and drains DiannengVal on each tick, or an airborne cast
 * that fires eight projectiles in a ring. createLXSSkillBeBuff keeps tether links from the hero to
 * the nearest living ally and the nearest living enemy within 5 units. It stretches an effect
 * between each pair and attaches per-tick heal or damage buffs that are ended by type when a link
 * breaks. State is shared through hero fields such as LXSUnderUseSkill, LXSLinkFriend,
 * LXSLinkEnemy and EnemyHadLinkTimeWithLXS, and through local variables captured by the delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

class LXSSkillFactory
{
    public LXSSkillFactory()
    {
    }
    /** 创建技能buff **/
    public static BuffBase createLXSSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        // An airborne hero gets the one-shot projectile ring (type 111799); a grounded hero gets
        // the area buff (type 111700) that lasts up to 10.
        if (toHero.Jumping)
        {
            return createLXSSkillBuff2(param, toHero, fromHero, val);
        }
        else
        {
            return createLXSSkillBuff1(param, toHero, fromHero, val);
        }
    }
    
    /// <summary>
    /// Grounded cast: the area, the Jinzu buff on the caster and the buff itself all use a duration
    /// of 10, and the drain in effectFunc can end the buff sooner.
    /// </summary>
    public static BuffBase createLXSSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)111700;
        buffBase.EffectTime = (ObscuredFloat)1;
        buffBase.Time = (ObscuredFloat)10;
        // Declared outside startFunc so that endFunc can recycle the area object; it stays null if
        // the buff ends before startFunc runs, which is why endFunc checks it.
        ObjectController atkObjCtrl = null;
        // Set when the buff is built rather than in startFunc, and cleared only in endFunc.
        toHero.LXSUnderUseSkill = true;
        buffBase.startFunc = () =>
        {
            BuffParam buffParam = new BuffParam();
            buffParam.time = 10;
            toHero.buffManager.addBuff(SkillFactory.createJinzuBuff(buffParam, toHero, fromHero));
            string pathStr = "lxs126Area";
            if (toHero.SkinId == 224)
            {
                pathStr = "lxs224Area";
            }
            // Skin 224 swaps the area prefab; every other skin uses the default one.
            GameObject circleObj = SingtonMgr.effectFactory.createEffect(pathStr);
            circleObj.transform.position = toHero.getRPosition();
            circleObj.name = pathStr;
            Vector3 ballScale = circleObj.transform.localScale;
            // Only the visual is scaled by 3; the collision radius is set separately to 4 below,
            // so changing one does not change the other.
            ballScale.x = 3;
            ballScale.y = 3;
            circleObj.transform.localScale = ballScale;
            atkObjCtrl = SingtonMgr.objectFactory.createObject(circleObj, true);
            atkObjCtrl.Time = 10;
            atkObjCtrl.Owner = toHero;
            PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
            atkBody.MGameObject = circleObj;
            atkBody.EventDispter = atkObjCtrl;
            atkBody.GravitySacel = 0;
            // Static, so the area stays where it was cast and does not follow the hero.
            atkBody.IsStatic = true;
            atkBody.Pos = circleObj.transform.position;
            ShapeInfo sInfo = new ShapeInfo();
            sInfo.type = ShapeType.Circle;
            sInfo.isTrigger = true;
            sInfo.radius = 4;
            // With these category and mask bits, the trigger reports contacts with hero bodies
            // only.
            sInfo.categoryBit = Constant.BulletBit;
            sInfo.maskBit = Constant.HeroBit;
            atkBody.createShape(sInfo);
            atkObjCtrl.MBody = atkBody;
            atkObjCtrl.contactBeginFunc = (info) =>
            {
                // Contact info does not say which side is the area, so the other body is picked by
                // comparing Ids.
                PhysicsBody body = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                if (body.MGameObject != null && body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase beAttacker = body.MGameObject.GetComponent<HeroBase>();
                    // Only heroes of another team get buff 10051, lasting 10, while they stand
                    // inside; allies are ignored.
                    if (toHero.TeamId != beAttacker.TeamId)
                    {
                        BuffParam buffParam1 = new BuffParam(10051, 1, 10, 0, null);
                        beAttacker.buffManager.addBuff(SkillFactory.createBuff(buffParam1, null, null));
                    }
                }
            };
            atkObjCtrl.contactEndFunc = (info) =>
            {
                PhysicsBody body = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                if (body.MGameObject != null && body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase beAttacker = body.MGameObject.GetComponent<HeroBase>();
                    if (toHero.TeamId != beAttacker.TeamId)
                    {
                        // Leaving the area removes type 10051 from the enemy, so the buff lasts
                        // only while the enemy is inside.
                        beAttacker.buffManager.endBuffByType(10051);
                    }
                }
            };
            return true;
        };
        buffBase.effectFunc = () =>
        {
            // Each tick costs 20 and is clamped at 0; for example 55 goes to 35 and then to 15,
            // and since 15 < 20 the buff ends itself on that second tick.
            toHero.DiannengVal = Mathf.Max(toHero.DiannengVal - 20, 0);
            toHero.updateDiannengBar();
            if (toHero.DiannengVal < 20)
            {
                // Ends this same buff by its own type once fewer than 20 remain for the next tick.
                toHero.buffManager.endBuffByType(111700);
            }
            return true;
        };
        buffBase.endFunc = () =>
        {
            if (atkObjCtrl != null)
            {
                atkObjCtrl.recovery();
            }
            toHero.LXSUnderUseSkill = false;
            toHero.buffManager.endBuffByType(10022);
            // Clears skillTimes and copies RCdTime into CdTime of skill 1, so the full cooldown
            // starts when the effect ends, whether it timed out or ran out of DiannengVal.
            toHero.getSkillManager().skillTimes = 0;
            toHero.getSkillManager().skills[1].CdTime = toHero.getSkillManager().skills[1].RCdTime;
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// Airborne cast: all the work happens once in startFunc, and the buff itself lasts 1.
    /// </summary>
    public static BuffBase createLXSSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)111799;
        buffBase.Time = (ObscuredFloat)1;
        buffBase.startFunc = () =>
        {
            // Costs 50 up front, clamped at 0; nothing here checks that the hero had 50.
            toHero.DiannengVal = Mathf.Max(toHero.DiannengVal - 50, 0);
            toHero.updateDiannengBar();
            // Eight bullets 45° apart cover the full circle. Even i uses the skill1 prefab (btype
            // 0) and odd i uses the skill3 prefab (btype 1), each with skin 132 and 224 variants.
            for (int i = 0; i < 8; i++)
            {
                // Declared inside the loop, so each contact delegate captures the btype of its own
                // bullet.
                int btype = i % 2;
                string pathStr = "bullet126_skill1";
                if (toHero.SkinId == 132)
                {
                    pathStr = "bullet132_skill1";
                }
                else if (toHero.SkinId == 224)
                {
                    pathStr = "bullet224_skill1";
                }
                if (btype == 1)
                {
                    pathStr = "bullet126_skill3";
                    if (toHero.SkinId == 132)
                    {
                        pathStr = "bullet132_skill3";
                    }
                    else if (toHero.SkinId == 224)
                    {
                        pathStr = "bullet224_skill3";
                    }
                }
                GameObject eBulletObj = SingtonMgr.effectFactory.createEffect(pathStr);
                eBulletObj.transform.position = toHero.getRPosition();
                eBulletObj.name = pathStr;
                // The rotation matches the velocity set below; for i = 3 the angle is 135° and the
                // velocity is about (-6.36, 6.36) at speed 9.
                eBulletObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 45 * i));
                ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(eBulletObj, true);
                // Each bullet lives 1, the same as the buff.
                atkObjCtrl.Time = 1;
                atkObjCtrl.Owner = toHero;
                PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
                atkBody.MGameObject = eBulletObj;
                atkBody.EventDispter = atkObjCtrl;
                atkBody.GravitySacel = 0;
                atkBody.IsStatic = false;
                atkBody.Pos = eBulletObj.transform.position;
                ShapeInfo sInfo = new ShapeInfo();
                sInfo.type = ShapeType.Circle;
                sInfo.isTrigger = true;
                sInfo.radius = 1;
                sInfo.categoryBit = Constant.BulletBit;
                // Besides heroes, bullets also report contacts with HitObj and HitSkillObj bodies
                // so that they can be stopped by them.
                sInfo.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
                atkBody.createShape(sInfo);
                atkObjCtrl.MBody = atkBody;
                float radian = 45 * i * Mathf.Deg2Rad;
                atkObjCtrl.setVelocity(9 * Mathf.Cos(radian), 9 * Mathf.Sin(radian));
                atkObjCtrl.contactBeginFunc = (info) =>
                {
                    PhysicsBody body = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                    if (body.MGameObject != null)
                    {
                        // A temporary GameObject hosts the AttackController, with fromHero as
                        // owner and DamageMult 10, and it is destroyed after the contact is
                        // handled whichever branch ran.
                        GameObject go = new GameObject();
                        AttackController attackController = go.AddComponent<AttackController>();
                        attackController.setOwner(fromHero);
                        attackController.DamageMult = 10;
                        if (body.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase beAttacker = body.MGameObject.GetComponent<HeroBase>();
                            if (toHero.TeamId != beAttacker.TeamId)
                            {
                                // Type 0 bullets apply buff 10007 for 2 with the shackle effect
                                // and spawn a second effect at the victim; type 1 bullets apply a
                                // XuanYun buff with the same parameters.
                                if (btype == 0)
                                {
                                    string pathBufStr = "effect_shackle1";
                                    beAttacker.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10007, 1, 2, 0, pathBufStr), beAttacker, toHero));
                                    string pathStr1 = "effect_shackle2";
                                    GameObject effContainer = SingtonMgr.effectFactory.createEffect(pathStr1);
                                    effContainer.name = pathStr1;
                                    effContainer.transform.position = beAttacker.transform.position;
                                }
                                else if (btype == 1)
                                {
                                    beAttacker.buffManager.addBuff(SkillFactory.createXuanYunBuff(new BuffParam(10007, 1, 2, 0, null), beAttacker, toHero));
                                }
                                // Damage is applied and then the bullet is recycled, so one enemy
                                // hit uses it up; allied heroes do not stop it.
                                beAttacker.getHurt(attackController);
                                atkObjCtrl.recovery();
                            }
                        }
                        else if (body.MGameObject.CompareTag("Tower"))
                        {
                            Tower tower = body.MGameObject.GetComponent<Tower>();
                            // Towers and ores of a team other than fromHero's take the same damage
                            // and also use up the bullet.
                            if (tower != null && tower.TeamId != fromHero.TeamId)
                            {
                                tower.getHurt(attackController);
                                atkObjCtrl.recovery();
                            }
                        }
                        else if (body.MGameObject.CompareTag("Ore"))
                        {
                            Ore tower = body.MGameObject.GetComponent<Ore>();
                            if (tower != null && tower.TeamId != fromHero.TeamId)
                            {
                                tower.getHurt(attackController);
                                atkObjCtrl.recovery();
                            }
                        }
                        else if (body.MGameObject.CompareTag("HitObj"))
                        {
                            // An enemy-owned HitObj does no damage here; setting Time to 0 stops
                            // the bullet instead of recycling it directly.
                            ObjectController tmpObjCtrl = body.MObjectController;
                            if (tmpObjCtrl != null && tmpObjCtrl.Owner != null && tmpObjCtrl.Owner.TeamId != toHero.TeamId)
                            {
                                atkObjCtrl.Time = 0;
                            }
                        }
                        UnityEngine.Object.Destroy(go);
                    }
                };
            }
            return true;
        };
        return buffBase;
    }
    /** 创建友方buff **/
    public static BuffBase createLXSAddPerBlood(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        // A heal buff lasting 600 with a tick interval of 1; the tether ends it by type 111802
        // when the link breaks.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)111802;
        buffBase.EffectTime = (ObscuredFloat)1;
        buffBase.Time = (ObscuredFloat)600;
        buffBase.effectFunc = () =>
        {
            if (toHero.Alive)
            {
                // Adds 5% HP and then dispatches a Heal event for display whose value is worked
                // out separately here: for a MaxHp of 2000 the event reports 100.
                toHero.getAttrManager().addHpPer(5);
                float heal = (float)toHero.getAttrManager().MaxHp * 0.05f;
                DmgDetail dmg = new DmgDetail((string)fromHero.Uid, (string)toHero.Uid, eDmgType.Heal, heal);
                dmg.Pos = toHero.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmg));
            }
            return true;
        };
        return buffBase;
    }
    /** 创建敌方buff **/
    public static BuffBase createLXSSubPerBlood(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        // A per-tick damage buff lasting 600 with a tick interval of 1, which hurts a living
        // target through a temporary AttackController marked as a skill with PerDamage 5.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)111803;
        buffBase.EffectTime = (ObscuredFloat)1;
        buffBase.Time = (ObscuredFloat)600;
        buffBase.effectFunc = () =>
        {
            if (toHero.Alive)
            {
                GameObject go = new GameObject();
                AttackController attackController = go.AddComponent<AttackController>();
                attackController.isSkill = true;
                attackController.PerDamage = 5;
                attackController.setOwner(fromHero);
                toHero.getHurt(attackController, 4);
                // The temporary GameObject exists only for this one hit.
                UnityEngine.Object.Destroy(go);
            }
            return true;
        };
        return buffBase;
    }
    /** 创建友方英雄被挂buff **/
    public static BuffBase createLXSSkillBeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0.0f)
    {
        // The tether buff ticks every 0.01 after a delay of 1; it sets no Time here.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)111800;
        buffBase.EffectTime = (ObscuredFloat)0.01f;
        buffBase.DelayTime = (ObscuredFloat)1;
        // Both tether effects are created hidden in startFunc, and the delegates below show them
        // only while a link exists.
        GameObject lxsLinkWithFriendObj = null;
        GameObject lxsLinkWithEenmeyObj = null;
        buffBase.startFunc = () =>
        {
            string pathStr = "lxs126Buff1";
            string pathStr1 = "lxs126Buff2";
            if (toHero.SkinId == 132)
            {
                pathStr = "lxs132Buff1";
                pathStr1 = "lxs132Buff2";
            }
            else if (toHero.SkinId == 224)
            {
                pathStr = "lxs224Buff1";
                pathStr1 = "lxs224Buff2";
            }
            lxsLinkWithFriendObj = SingtonMgr.effectFactory.createEffect(pathStr);
            lxsLinkWithFriendObj.SetActive(false);
            lxsLinkWithEenmeyObj = SingtonMgr.effectFactory.createEffect(pathStr1);
            lxsLinkWithEenmeyObj.SetActive(false);
            return true;
        };
        buffBase.effectFunc = () =>
        {
            // Until startFunc has created both effects, a tick does nothing and returns false.
            if (lxsLinkWithFriendObj == null || lxsLinkWithEenmeyObj == null)
            {
                return false;
            }
            Vector2 toHeroPos = toHero.getRPosition();
            // The Unity Object bool conversion is false for null or destroyed objects, so a
            // destroyed linked hero counts as no link.
            if (toHero.LXSLinkFriend)
            {
                Vector2 friendPos = toHero.LXSLinkFriend.getRPosition();
                // The effect is placed at the midpoint, rotated toward the ally and stretched to
                // the distance; for positions (0,0) and (3,4) it sits at (1.5,2) with an x scale
                // of 5.
                float len = Mathf.Sqrt(Mathf.Pow(toHeroPos.x - friendPos.x, 2) + Mathf.Pow(toHeroPos.y - friendPos.y, 2));
                float deg = toHero.calDegWithOtherHero(toHero.LXSLinkFriend);
                lxsLinkWithFriendObj.transform.position = new Vector3((toHeroPos.x + friendPos.x) / 2, (toHeroPos.y + friendPos.y) / 2, 0);
                lxsLinkWithFriendObj.transform.rotation = Quaternion.Euler(0, 0, deg);
                Vector3 toScale = lxsLinkWithFriendObj.transform.localScale;
                toScale.x = len;
                lxsLinkWithFriendObj.transform.localScale = toScale;

                // The link breaks when either hero is dead or the distance is above 5; exactly 5
                // keeps it. The ally loses its heal buff and both link flags are cleared.
                if (toHero.Alive == false || toHero.LXSLinkFriend.Alive == false || len > 5)
                {
                    toHero.LXSLinkFriend.buffManager.endBuffByType(111802);
                    toHero.LXSLinkFriend.bFriendLinkWithLXS = false;
                    toHero.LXSLinkFriend = null;
                    lxsLinkWithFriendObj.SetActive(false);
                }
            }
            if (toHero.LXSLinkEnemy)
            {
                if (toHero.LXSLinkEnemy.Alive)
                {
                    // Link time grows by 0.01 on each tick, so about 300 ticks reach 3; it then
                    // resets and the enemy gets a Jinzu buff for 1.
                    toHero.LXSLinkEnemy.EnemyHadLinkTimeWithLXS += (float)buffBase.EffectTime;
                    if(toHero.LXSLinkEnemy.EnemyHadLinkTimeWithLXS >= 3)
                    {
                        toHero.LXSLinkEnemy.EnemyHadLinkTimeWithLXS = 0;
                        BuffParam buffParam = new BuffParam();
                        buffParam.time = 1;
                        toHero.LXSLinkEnemy.buffManager.addBuff(SkillFactory.createJinzuBuff(buffParam, toHero.LXSLinkEnemy, toHero));
                    }
                }
                // Positions are still updated when the enemy is dead, so that the break check
                // below can drop the link.
                Vector2 enemyPos = toHero.LXSLinkEnemy.getRPosition();
                float len = Mathf.Sqrt(Mathf.Pow(toHeroPos.x - enemyPos.x, 2) + Mathf.Pow(toHeroPos.y - enemyPos.y, 2));
                float deg = toHero.calDegWithOtherHero(toHero.LXSLinkEnemy);
                lxsLinkWithEenmeyObj.transform.position = new Vector3((toHeroPos.x + enemyPos.x) / 2, (toHeroPos.y + enemyPos.y) / 2, 0);
                lxsLinkWithEenmeyObj.transform.rotation = Quaternion.Euler(0, 0, deg);
                Vector3 toScale = lxsLinkWithEenmeyObj.transform.localScale;
                toScale.x = len;
                lxsLinkWithEenmeyObj.transform.localScale = toScale;

                if (toHero.Alive == false || toHero.LXSLinkEnemy.Alive == false || len > 5)
                {
                    // Breaking the enemy link also ends the hero's own heal buff of type 111802,
                    // which was added when the enemy was linked.
                    toHero.buffManager.endBuffByType(111802);
                    toHero.LXSLinkEnemy.buffManager.endBuffByType(111803);
                    toHero.LXSLinkEnemy = null;
                    lxsLinkWithEenmeyObj.SetActive(false);
                }
            }

            // A link dropped earlier in this tick can be replaced by another hero in range during
            // the same tick.
            if (toHero.Alive)
            {
                if (!toHero.LXSLinkFriend)
                {
                    // Only heroes within 5 qualify, so the starting value of 10 just seeds the
                    // comparison; on equal distances the first hero found in the map is kept.
                    float minLen = 10;
                    HeroBase minDisHero = null;
                    foreach (KeyValuePair<string, HeroController> item in HeroManger.Instance.heroMaps)
                    {
                        if (item.Value.Alive && item.Value.TeamId == toHero.TeamId && item.Value.Uid != toHero.Uid)
                        {
                            Vector2 fromPos = item.Value.getRPosition();
                            float templen = Mathf.Sqrt(Mathf.Pow(toHeroPos.x - fromPos.x, 2) + Mathf.Pow(toHeroPos.y - fromPos.y, 2));
                            if (templen <= 5 && templen < minLen)
                            {
                                minLen = templen;
                                minDisHero = item.Value;
                            }
                        }
                    }
                    if (minDisHero)
                    {
                        minDisHero.bFriendLinkWithLXS = true;
                        toHero.LXSLinkFriend = minDisHero;
                        // The linked ally heals through createLXSAddPerBlood, with this hero
                        // recorded as the source.
                        minDisHero.buffManager.addBuff(createLXSAddPerBlood(new BuffParam(), minDisHero, toHero));
                        lxsLinkWithFriendObj.SetActive(true);
                    }
                }
                if (!toHero.LXSLinkEnemy)
                {
                    float minLen = 10;
                    HeroBase minDisHero = null;
                    foreach (KeyValuePair<string, HeroController> item in HeroManger.Instance.heroMaps)
                    {
                        if (item.Value.Alive && item.Value.TeamId != toHero.TeamId)
                        {
                            Vector2 fromPos = item.Value.getRPosition();
                            float templen = Mathf.Sqrt(Mathf.Pow(toHeroPos.x - fromPos.x, 2) + Mathf.Pow(toHeroPos.y - fromPos.y, 2));
                            if (templen <= 5 && templen < minLen)
                            {
                                minLen = templen;
                                minDisHero = item.Value;
                            }
                        }
                    }
                    if (minDisHero)
                    {
                        minDisHero.EnemyHadLinkTimeWithLXS = 0;
                        toHero.LXSLinkEnemy = minDisHero;
                        // The enemy gets a common per-tick damage buff typed 111803, and the hero
                        // heals itself with the same type 111802 buff that an ally would get.
                        minDisHero.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(111803, 0.05f, 600, 1, null), minDisHero, toHero));
                        toHero.buffManager.addBuff(createLXSAddPerBlood(new BuffParam(), toHero, toHero));
                        lxsLinkWithEenmeyObj.SetActive(true);
                    }
                }
            }
            return true;
        };
        return buffBase;
    }
}
