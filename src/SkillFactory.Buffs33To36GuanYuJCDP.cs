/*
 * Builds BuffBase objects for several hero skills. Each factory sets type, duration and delay
 * fields and attaches startFunc, endFunc or effectFunc closures, which the buff manager runs later
 * using the hero arguments they capture. The closures spawn bullets and effects through the bullet
 * and effect factories, tune them from BaseData.SubBuffBaseMap entries, and add or end other buffs
 * on the hero's buffManager. The GuanYu buffs share the HeroController spirit list and stored
 * spirit count. createDPBuff, createBuff93, createBuff94 and createJCDPSkillBuff2 share the
 * JCDPBeSkillTarget fields, JCDPController and passive-skill cooldown, and buff type 10056
 * switches createBuff93 between an eight-arrow volley and one aimed arrow.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using Random = UnityEngine.Random;

//<summary>
//  技能工厂
//<summary>
partial class SkillFactory
{
    /// <summary>
    /// Builds a buff whose start fires hc_.attackTimes skill bullets, 0.1 s apart. Speed, flash and
    /// damage mode depend on that count.
    /// </summary>
    public static BuffBase createBuff35(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buffBase = new BuffBase(buffData);
        // The skill animation is queued only here, when the buff is built, and only when
        // attackTimes is 3.
        if (hc_.attackTimes == 3)
        {
            hc_.AddAnimation(hc_.animas["skillAni"], false, 2, 0);
        }

        buffBase.startFunc = () =>
        {
            // A dead hero fires nothing, but true is still returned.
            if (!hc_.Alive)
            {
                return true;
            }
            // The count is read once when the buff starts. The delayed bullet closures below
            // capture this local, so every bullet in one cast uses the same count.
            int tmpAttackTimes = hc_.attackTimes;

            // Only counts 1 and 2 get the flash. Its effect name comes from the skin, with a
            // default for other skins.
            if (tmpAttackTimes == 1 || tmpAttackTimes == 2)
            {
                string effectName = "effect_ez_flash";
                if (hc_.SkinId == 30)
                {
                    effectName = "effect_ez_flash2";
                }
                else if (hc_.SkinId == 179)
                {
                    effectName = "effect_flash_179";
                }
                else if (hc_.SkinId == 218)
                {
                    effectName = "Effect_flash_ez218";
                }
                hc_.flash(3f, effectName);
            }
            // Worked speeds: a count of 1 gives 21.5 × 1.2 = 25.8, a count of 2 gives 17.2, and
            // any other count keeps 21.5.
            float tmpSkillBaseSpeed = 21.5f;
            if (tmpAttackTimes == 1)
            {
                tmpSkillBaseSpeed *= 1.2f;
            }
            else if (tmpAttackTimes == 2)
            {
                tmpSkillBaseSpeed *= 0.8f;
            }
            // A count of 3 schedules bullets at 0, 0.1 and 0.2 s. A count of 0 or less schedules
            // none, but onAttack62(true) below is still called.
            for (int i = 0; i < tmpAttackTimes; i++)
            {
                GameUtil.callFuncAfterDelayTimeInnerBattle(i * 0.1f, () =>
                {                
                    AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("sound_jn_asjh2"));
                    float startX = hc_.MBody.Pos.x;
                    float startY = hc_.MBody.Pos.y + 0.3f;
                    // Converts AttackDeg from degrees to radians (π/180) for the velocity
                    // components.
                    float rad = 0.017453292f * hc_.AttackDeg;
                    string bulletName = "bullet_ez_skill";
                    if (hc_.SkinId == 30)
                    {
                        bulletName = "bullet_ez_skill_30";
                    }
                    else if (hc_.SkinId == 179)
                    {
                        bulletName = "bullet_ez_skill_179";
                    }
                    else if (hc_.SkinId == 218)
                    {
                        bulletName = "bullet_ez_skill_218";
                    }
                    GameObject bulletObj = SingtonMgr.bulletFactory.createBullet(bulletName);
                    bulletObj.name = bulletName;
                    bulletObj.transform.position = new Vector3(startX, startY, 0f);
                    bulletObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
                    AttackController atkCtr = bulletObj.GetComponent<AttackController>() as AttackController;
                    BulletController bulletController = atkCtr as BulletController;
                    bulletController.isSkill = true;
                    bulletController.HitDestory = false;
                    bulletController.HitTgDestory = true;
                    bulletController.setOwner(hc_, true);
                    // Counts 1 and 2 scale normal damage by Effect/100. Any other count sets a
                    // fixed RealDamage instead, e.g. Effect 150 with Ap+Ad of 200 gives 1.5 × 200
                    // = 300.
                    if (tmpAttackTimes == 1 || tmpAttackTimes == 2)
                    {
                        bulletController.DamageMult = BaseData.SubBuffBaseMap[61][106101].Effect / 100f;
                    }
                    else
                    {
                        bulletController.RealDamage = BaseData.SubBuffBaseMap[61][106101].Effect / 100f * (hc_.getAttrManager().ApDamage + hc_.getAttrManager().AdDamage);
                    }
                    // Splits speed along the attack angle, e.g. 25.8 at 90° gives velocity (0,
                    // 25.8).
                    bulletController.setVelocity(tmpSkillBaseSpeed * Mathf.Cos(rad), tmpSkillBaseSpeed * Mathf.Sin(rad));
                    bulletController.updateDeg(rad);
                    atkCtr.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
                    Vector3 tmpScale = bulletObj.transform.localScale;
                    tmpScale.x = 4;
                    tmpScale.y = 4;
                    // When FaceDir is -1, the sprite is mirrored by making its y scale negative.
                    if (hc_.FaceDir == -1)
                    {
                        tmpScale.y = -4;
                    }
                    bulletObj.transform.localScale = tmpScale;
                    bulletController.StartPos = new Vector2(startX, startY);
                    bulletController.Time = 1f;
                    // ExtValue carries the cast's count along with the bullet.
                    bulletController.ExtValue = tmpAttackTimes;
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.SmallMapSkill, atkCtr));
                });
            }
            // This runs right after the bullets are scheduled, so it comes before every bullet
            // except the first is created. createEZBeSkill later calls onAttack62(false).
            hc_.onAttack62(true);
            return true;
        };
        return buffBase;
    }

    //-------------------- 艾泽更改状态 ---------------------
    public static BuffBase createEZBeSkill(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Type 62 buff that, after its 1 s delay, calls onAttack62(false) on toHero. It does
        // nothing if toHero is not a HeroController.
        return new BuffBase
        {
            Type = 62,
            DelayTime = 1f,
            Effect = 1f,
            startFunc = () =>
            {
                HeroController heroCtr = toHero as HeroController;
                if (heroCtr != null)
                {
                    heroCtr.onAttack62(false);
                }
                return true;
            }
        };
    }

    //-------------------- 关羽被动技能 ---------------------

    private static BuffBase createGuanYuSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Type 117699, 0.1 s. On start, a hero with at least the threshold number of spirits
        // absorbs them and shows an effect. Otherwise one spirit is created and the stored spirit
        // count drops by one.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 117699;
        buffBase.Time = 0.1f;
        buffBase.Effect = 1;

        // The effect name is chosen from toHero's skin when the buff is built, not when it starts.
        string guanyuWushuangEffectStr = "wushuangBuff_guanyu215";
        if (toHero.SkinId == 219)
        {
            guanyuWushuangEffectStr = "wushuangBuff_guanyu219";
        }

        // Declared outside the closure so the delayed recovery below can reach the object created
        // at start.
        GameObject guanyuWushuangEffectObj = null;
        buffBase.startFunc = () =>
        {
            HeroController heroCtr = toHero as HeroController;
            if (heroCtr != null)
            {
                // The threshold is SubBuffBaseMap[178][117804].Effect. For example, a threshold of
                // 3 and 3 spirits takes this branch, while 2 spirits creates a third.
                if (heroCtr.GuanYuSpiritObjCtrlArr.Count >= BaseData.SubBuffBaseMap[178][117804].Effect)
                {
                    heroCtr.createGuanYuAbsorbSpirit();
                    guanyuWushuangEffectObj = SingtonMgr.effectFactory.createEffect(guanyuWushuangEffectStr);
                    // Parenting to rotateNode keeps the effect on the hero, 0.25 above its local
                    // origin.
                    guanyuWushuangEffectObj.transform.parent = heroCtr.rotateNode;
                    Vector3 tmpEffectLocalPos = guanyuWushuangEffectObj.transform.localPosition;
                    tmpEffectLocalPos.x = 0;
                    tmpEffectLocalPos.y = 0.25f;
                    guanyuWushuangEffectObj.transform.localPosition = tmpEffectLocalPos;

                    // The effect is returned to the pool after the Time of entry 117606.
                    GameUtil.callFuncAfterDelayTimeInnerBattle(BaseData.SubBuffBaseMap[176][117606].Time, () =>
                    {
                        if (guanyuWushuangEffectObj != null)
                        {
                            PoolManager.Instance.RecoveryObj(guanyuWushuangEffectObj);
                        }
                    });
                }
                else
                {
                    heroCtr.createGuanYuSpirit();
                    heroCtr.GuanYuStoreSpiritNum--;
                    // Only the local player's hero sends the stored-count event.
                    if (heroCtr.Uid == AppDelegate.UID)
                    {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PassiveSkillDescCnt, heroCtr.GuanYuStoreSpiritNum));
                    }
                }
            }
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// Same type 117699 as createGuanYuSkillBuff, lasting SubBuffBaseMap[176][117602].Time. On
    /// start, GuanYu swaps places with the nearest spirit. If no spirit exists, one is created
    /// first and the swap is delayed.
    /// </summary>
    private static BuffBase createGuanYuSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 117699;
        buffBase.Time = BaseData.SubBuffBaseMap[176][117602].Time;
        buffBase.Effect = 1;
        HeroController tmpToHero = toHero as HeroController;

        buffBase.startFunc = () =>
        {
            if (tmpToHero.GuanYuSpiritObjCtrlArr.Count == 0)
            {
                tmpToHero.createGuanYuSpirit();
                // The swap waits for the Time of entry 117802 plus 0.1 s after the new spirit is
                // created.
                GameUtil.callFuncAfterDelayTimeInnerBattle(BaseData.SubBuffBaseMap[178][117802].Time + 0.1f, () =>
                {
                    tmpToHero.guanYuExchangePosWithNearestSpirit();
                });
            }
            else
            {
                tmpToHero.guanYuExchangePosWithNearestSpirit();
            }
            return true;
        };

        buffBase.endFunc = () =>
        {
            // 117601 is the type built by createGuanYuSkillBuff2. While it still has time left,
            // the skill reset is left to that buff's endFunc.
            if (toHero.buffManager.getBuffTimeByType(117601) == 0)
            {
                toHero.UseSkillStep = 0;
                toHero.getSkillManager().resetSkillTime(true);
            }
            return true;
        };
        return buffBase;
    }

    private static BuffBase createGuanYuSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        HeroController tmpToHero = toHero as HeroController;

        // The spirits within radius Effect/100 are counted once, when the buff is built. For
        // example, Effect 300 gives a radius of 3.
        int heroInAreaNum = 0;
        for (int i = 0; i < tmpToHero.GuanYuSpiritObjCtrlArr.Count; i ++)
        {
            if (Vector2.Distance(tmpToHero.GuanYuSpiritObjCtrlArr[i].MBody.Pos, tmpToHero.getRPosition()) <= BaseData.SubBuffBaseMap[176][117601].Effect / 100f)
            {
                heroInAreaNum += 1;
            }
        }

        float addAttackSpeedCoolTime = 0f;
        float addSubDamage = 0f;
        // The bonuses stack by tier: 1 spirit adds entry 117606, 2 adds 117607 as well, and 3 adds
        // 117608 as well. A count of 0 or above 3 adds nothing.
        switch (heroInAreaNum)
        {
            case 3:
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117608].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117608].Effect;
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117607].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117607].Effect;
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117606].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117606].Effect;
                break;
            case 2:
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117607].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117607].Effect;
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117606].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117606].Effect;
                break;
            case 1:
                addAttackSpeedCoolTime += BaseData.SubBuffBaseMap[176][117606].Time;
                addSubDamage += BaseData.SubBuffBaseMap[176][117606].Effect;
                break;
        }

        BuffBase buffBase = new BuffBase();
        buffBase.Type = 117601;
        // Duration is the base time plus the tier bonus, e.g. base 5 with bonuses of 1 and 1 gives
        // 7 s. The area and all three sub-buffs reuse this value.
        buffBase.Time = BaseData.SubBuffBaseMap[176][117602].Time + addAttackSpeedCoolTime;
        buffBase.Effect = 1;
        // Captured so endFunc can end the area created at start.
        ObjectController areaObject = null;
        buffBase.startFunc = () =>
        {
            areaObject = tmpToHero.createGuanYuNopassArea(buffBase.Time);

            tmpToHero.guanYuSpiritFlyToSelfPos();

            // Adds attack-speed, move-speed and damage-reduction sub-buffs for the whole duration.
            // The reduction is the summed tier Effect divided by 100.
            tmpToHero.buffManager.addBuff(CommonSkillFactory.createCommonAddAttackSpeedBuff(
                new BuffParam(117603, (float)BaseData.SubBuffBaseMap[176][117603].Effect / 100f, buffBase.Time),
                toHero, toHero, 0f));
            tmpToHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(
                new BuffParam(117604, (float)BaseData.SubBuffBaseMap[176][117604].Effect / 100f, buffBase.Time),
                toHero, toHero, 0f));
            tmpToHero.buffManager.addBuff(CommonSkillFactory.createCommonSubDamagePerBuff(
                new BuffParam(117606, addSubDamage / 100f, buffBase.Time),
                toHero, toHero, 0f));
            return true;
        };

        buffBase.endFunc = () =>
        {
            if (areaObject != null)
            {
                // Setting the area's Time to 0 ends it together with this buff.
                areaObject.Time = 0;
            }
            // Ends the three sub-buffs by the same types they were added with.
            tmpToHero.buffManager.endBuffByType(117603);
            tmpToHero.buffManager.endBuffByType(117604);
            tmpToHero.buffManager.endBuffByType(117606);
            // Resets the skill step and skill timer when the buff ends.
            toHero.UseSkillStep = 0;
            toHero.getSkillManager().resetSkillTime(true);
            return true;
        };

        return buffBase;
    }

    private static BuffBase createGuanYuSkillBeBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Type 117899, 1 s long with a 1 s delay. On start, it sends the stored spirit count, for
        // the local player's HeroController only.
        return new BuffBase
        {
            Type = 117899,
            Time = 1f,
            Effect = 1,
            DelayTime = 1f,
            startFunc = () =>
            {
                HeroController heroCtr = toHero as HeroController;
                if (heroCtr != null && toHero.Uid == AppDelegate.UID)
                {
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PassiveSkillDescCnt, heroCtr.GuanYuStoreSpiritNum));
                }
                return true;
            }
        };
    }

    //-------------------- 星耀战士技能 ---------------------
    public static BuffBase createBuff33(HeroBase hc_, BuffBaseVo buffData)
    {
        // On start, it heals and cleanses living teammates within 6 units, including hc_ itself.
        // In rank battles it also heals and shields the team's living towers within 8 units.
        return new BuffBase(buffData)
        {
            startFunc = () =>
            {
                Vector2 HeroPos = hc_.getRPosition();
                foreach (HeroController heroCtr in HeroManger.Instance.heroMaps.Values)
                {
                    if (heroCtr.TeamId == hc_.TeamId && heroCtr.Alive)
                    {
                        Vector2 otherHeroPos = heroCtr.getRPosition();
                        // Euclidean distance, e.g. dx 3 and dy 4 give 5, which is within 6.
                        float len = Mathf.Sqrt(Mathf.Pow(HeroPos.x - otherHeroPos.x, 2) + Mathf.Pow(HeroPos.y - otherHeroPos.y, 2));
                        if (len <= 6f)
                        {
                            // Restores 80 by percentage through addHpPer, then attaches the circle
                            // effect 0.5 above the teammate.
                            heroCtr.getAttrManager().addHpPer(80f);
                            string effectName = "effect_hs";
                            if (hc_.SkinId == 32)
                            {
                                effectName = "effect_hs_32";
                            }
                                GameObject circleEffectObj = SingtonMgr.effectFactory.createEffect(effectName);
                            circleEffectObj.transform.parent = heroCtr.rotateNode;
                            circleEffectObj.transform.localPosition = new Vector3(0, 0.5f, 0);
                            circleEffectObj.name = effectName;

                            //移除异常状态
                            heroCtr.buffManager.endNegativeBuff();

                            //移除控制状态
                            heroCtr.buffManager.endAllControlBuff();
                        }
                    }
                }

                //生长树
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
                {
                    Map roomMap = SingtonMgr.gameManager.GameMap;
                    if (null != roomMap && roomMap.towerDic != null) //重置的时候 会变成null
                    {
                        // ContainsKey is checked first because indexing a missing team would
                        // throw.
                        if (roomMap.towerDic.ContainsKey(hc_.TeamId) == true && roomMap.towerDic[hc_.TeamId].Count != 0)
                        {
                            foreach (Tower curTower in roomMap.towerDic[hc_.TeamId].Values)
                            {
                                if (curTower.Alive)
                                {
                                    Vector3 towerPos = curTower.getRPosition();
                                    float len = Mathf.Sqrt(Mathf.Pow(towerPos.x - HeroPos.x, 2) + Mathf.Pow(towerPos.y - HeroPos.y, 2));
                                    // Towers use a strict < 8, while heroes use ≤ 6.
                                    if (len < 8)
                                    {
                                        GameObject towerDrawObj = SingtonMgr.effectFactory.createEffect("effect_gcs1");
                                        towerDrawObj.transform.parent = curTower.transform;
                                        towerDrawObj.transform.localPosition = new Vector3(0, 0, 0);
                                        towerDrawObj.name = "effect_gcs1";
                                        curTower.towerAttr.addHpPer(45f);
                                        // The tower keeps these two values for 3 s and 0.3, and
                                        // updateDunOpacity refreshes its shield display.
                                        curTower.mianshangBuffTime = 3f;
                                        curTower.mianshangBuffEffect = 0.3f;
                                        curTower.updateDunOpacity();
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        };
    }

    //-------------------- 星随战士技能 ---------------------
    public static BuffBase createBuff34(HeroBase hc_, BuffBaseVo buffData)
    {
        // Works in effectFunc, with EffectTime 1, rather than once at start. On each call,
        // teammates other than hc_ gain or lose buff 10023 depending on range, and towers within 6
        // get recoveryUp 2.
        return new BuffBase(buffData)
        {
            EffectTime = 1,
            effectFunc = () =>
            {
                Vector2 HeroPos = hc_.getRPosition();
                foreach (HeroController heroCtr in HeroManger.Instance.heroMaps.Values)
                {
                    if (heroCtr.TeamId == hc_.TeamId && heroCtr.Uid != hc_.Uid && heroCtr.Alive)
                    {
                        Vector2 otherHeroPos = heroCtr.getRPosition();
                        float len = Mathf.Sqrt(Mathf.Pow(HeroPos.x - otherHeroPos.x, 2) + Mathf.Pow(HeroPos.y - otherHeroPos.y, 2));
                        if (len <= 6f)
                        {
                            // Teammates within 6 units receive buff 10023. Teammates outside the
                            // range have that type ended, so moving away removes it on a later
                            // call.
                            heroCtr.buffManager.addBuff(createBuff(new BuffParam(10023, 1, 100)));
                        }
                        else
                        {
                            heroCtr.buffManager.endBuffByType(10023);
                        }
                    }
                }

                //生长树
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
                {
                    Map roomMap = SingtonMgr.gameManager.GameMap;
                    if (null != roomMap && roomMap.towerDic != null) //重置的时候 会变成null
                    {
                        if (roomMap.towerDic.ContainsKey(hc_.TeamId) == true && roomMap.towerDic[hc_.TeamId].Count != 0)
                        {
                            foreach (Tower curTower in roomMap.towerDic[hc_.TeamId].Values)
                            {
                                if (curTower.Alive)
                                {
                                    Vector3 towerPos = curTower.getRPosition();
                                    float len = Mathf.Sqrt(Mathf.Pow(towerPos.x - HeroPos.x, 2) + Mathf.Pow(towerPos.y - HeroPos.y, 2));
                                    if (len < 6)
                                    {
                                        curTower.recoveryUp = 2;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
        };
    }

    //-------------------- 玩家-宿命达成被动buff
    public static BuffBase createDPBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_)
    {
        // Type 10056, 5 s, with a 0.1 s delay. Start pauses hitHc_'s skill timer and records hc_
        // as its target. End resumes the timer and clears all three target fields. createBuff93
        // reads this type and these fields.
        return new BuffBase
        {
            Effect = 1,
            Time = 5,
            Type = 10056,
            DelayTime = 0.1f,
            startFunc = () =>
            {
                hitHc_.getSkillManager().resetSkillTime(false);
                HeroController hitHeroCtr = hitHc_ as HeroController;
                // Skips the target fields when hitHc_ is not a HeroController.
                if (hitHeroCtr)
                {
                    hitHeroCtr.JCDPBeSkillTarget = hc_;
                }
                return true;
            },
            endFunc = () =>
            {
                hitHc_.getSkillManager().resetSkillTime(true);
                HeroController hitHeroCtr = hitHc_ as HeroController;
                if (hitHeroCtr)
                {
                    hitHeroCtr.JCDPBeSkillTarget = null;
                    hitHeroCtr.JCDPBeSkillTargetOre = null;
                    hitHeroCtr.JCDPBeSkillTargetTower = null;
                }
                return true;
            }
        };
    }

    //--------------------吴京-----------------------

    // 宿命达成技能
    public static BuffBase createJCDPSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Picks the skill to run. A hero with a living JCDPController gets createJCDPSkillBuff2
        // and has its passive cooldown set to the maximum. Otherwise it gets createBuff93 built
        // from BuffBaseMap[93]. A non-HeroController gets a plain new BuffBase.
        BuffBase buffBase = new BuffBase();
        HeroController jcHeroCtr = toHero as HeroController;
        if (jcHeroCtr)
        {
            if (jcHeroCtr.JCDPController != null && jcHeroCtr.JCDPController.Alive)
            {
                toHero.getSkillManager().PassiveSkillCd = toHero.getSkillManager().MaxPassiveSkillCd;
                // An empty BuffParam is passed because createJCDPSkillBuff2 does not read it.
                buffBase = createJCDPSkillBuff2(new BuffParam(), toHero, fromHero);
            }
            else
            {
                BuffBaseVo buffBaseVo = BaseData.BuffBaseMap[93];
                buffBase = createBuff93(toHero, buffBaseVo);
            }
        }
        
        return buffBase;
    }

    // 吴京主动技能 - 周值宿命
    public static BuffBase createBuff93(HeroBase hc_, BuffBaseVo buffData)
    {
        // Time -1 and a 0.3 s delay. The animation is set now, when the buff is built, so it plays
        // before the start runs.
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.Time = -1f;
        buffBase.DelayTime = 0.3f;

        hc_.SetAnimation("rifleshoot2_2", false);
        buffBase.startFunc = () =>
        {   
            HeroController heroCtr = hc_ as HeroController;
            // While buff 10056 has an effect above 0, one aimed arrow is fired at the first target
            // found: hero, then tower, then ore. The buff is then ended and the volley is skipped.
            if (hc_.getBuffManager().getBuffEffect(10056) > 0f)
            {
                // 减速状态下发射光箭
                if (heroCtr)
                {
                    if (heroCtr.JCDPBeSkillTarget != null)
                    {
                        SkillFactory.createDPJian2(hc_, hc_.MBody.Pos, heroCtr.JCDPBeSkillTarget);
                    }
                    else if (heroCtr.JCDPBeSkillTargetTower != null)
                    {
                        SkillFactory.createDPJian2(hc_, hc_.MBody.Pos, heroCtr.JCDPBeSkillTargetTower);
                    }
                    else if (heroCtr.JCDPBeSkillTargetOre != null)
                    {
                        SkillFactory.createDPJian2(hc_, hc_.MBody.Pos, heroCtr.JCDPBeSkillTargetOre);
                    }
                }
                
                hc_.getBuffManager().endBuffByType(10056);
                return true;
            }
            // 发射光箭
            if (heroCtr)
            {
                // The volley path resets JCDPSkillAttackNum first.
                heroCtr.JCDPSkillAttackNum = 0;
            }           
            // The volley starts one unit behind the hero along FaceDir, e.g. x - 1 when FaceDir is
            // 1.
            float startX = hc_.MBody.Pos.x + hc_.FaceDir * -1;
            float startY = hc_.MBody.Pos.y + 2.5f;
            // Two rows of four arrows: one starts 2.5 above and the other 2.5 below. Each step
            // moves 0.4 along x and 0.7 toward the hero's y. For example, i = 3 in the upper row
            // gives (x + 0.2, y + 0.4) when FaceDir is 1. createDPJian then rotates each point by
            // the attack angle.
            for (int i = 0; i < 4; i++)
            {
                Vector2 itemPos = new Vector2(startX + i * 0.4f, startY - i * 0.7f);
                SkillFactory.createDPJian(hc_, itemPos);
            }
            startX = hc_.MBody.Pos.x + hc_.FaceDir * -1;
            startY = hc_.MBody.Pos.y - 2.5f;
            for (int i = 0; i < 4; i++)
            {
                Vector2 itemPos = new Vector2(startX + i * 0.4f, startY + i * 0.7f);
                SkillFactory.createDPJian(hc_, itemPos);
            }
            return true;
        };
        return buffBase;
    }

    // 吴京-轮回
    public static BuffBase createBuff94(HeroBase hc_, BuffBaseVo buffData)
    {
        // On start, it adds a permanent toughness buff, shortens the passive cooldown and clears
        // the current cooldown. Each effectFunc call drops a dead JCDPController and counts down
        // JCDPSkillCDBeforeUseBeSkill.
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.EffectTime = 1f;
        buffBase.Effect = 1;
        buffBase.startFunc = () =>
        {
            // Toughness is Effect/100 of entry 112001, with duration -1, added through addBeBuff.
            hc_.buffManager.addBeBuff(CommonSkillFactory.createCommonAddToughnessPerBuff(
                new BuffParam(112001, (float)BaseData.SubBuffBaseMap[120][112001].Effect/100, -1),
                hc_, hc_, 0f));

            //增加吴京宿命达成CD减少为4秒
            hc_.getSkillManager().MaxPassiveSkillCd = 4f;
            // Zeroing the current cooldown lets the shortened cooldown start from ready.
            hc_.getSkillManager().PassiveSkillCd = 0f;

            return true;
        };

        HeroController tmpHero = hc_ as HeroController;
        buffBase.effectFunc = () =>
        {
            if (tmpHero)
            {
                if (tmpHero.JCDPController)
                {
                    // A dead controller is cleared here, so createJCDPSkillBuff then falls back to
                    // createBuff93.
                    if (!tmpHero.JCDPController.Alive)
                    {
                        tmpHero.SetJCDPController(null);
                    }
                }

                if (tmpHero.JCDPSkillCDBeforeUseBeSkill > 0)
                {
                    tmpHero.JCDPSkillCDBeforeUseBeSkill--;
                    // Keeps the counter from going below 0, e.g. 3 becomes 2 and 1 becomes 0.
                    tmpHero.JCDPSkillCDBeforeUseBeSkill = Mathf.Max(0, tmpHero.JCDPSkillCDBeforeUseBeSkill);
                }
            }
            
            return true;
        };

        return buffBase;
    }

    // 被动技能触发技能
    public static BuffBase createJCDPSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Type 112099, 0.1 s. On start, with a living JCDPController, the hero is cleansed of
        // control buffs, moved next to the controller, and the controller loses HP. The link is
        // then cleared.
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = 1;
        buffBase.Time = 0.1f;
        buffBase.Type = 112099;
        buffBase.startFunc = () =>
        {
            HeroController jcHeroCtr = toHero as HeroController;
            if (jcHeroCtr && jcHeroCtr.JCDPController && jcHeroCtr.JCDPController.Alive)
            {
                if (jcHeroCtr)
                {
                    jcHeroCtr.buffManager.endAllControlBuff();
                }
                // Places toHero behind the controller along its FaceDir at Effect/100 of entry
                // 112004. For example, a controller at (10, 0) facing 1 with Effect 150 puts the
                // hero at (8.5, 0).
                toHero.MBody.Pos = new Vector2(jcHeroCtr.JCDPController.MBody.Pos.x - jcHeroCtr.JCDPController.FaceDir * BaseData.SubBuffBaseMap[120][112004].Effect / 100f, jcHeroCtr.JCDPController.MBody.Pos.y);
                // The controller loses HP by percentage: the Effect of entry 112003.
                jcHeroCtr.JCDPController.getAttrManager().subHpPer(BaseData.SubBuffBaseMap[120][112003].Effect);
                jcHeroCtr.JCDPSkillCDBeforeUseBeSkill = 0;
                // Clearing the controller and the counter ends the link, so the next passive goes
                // down createJCDPSkillBuff's createBuff93 path.
                jcHeroCtr.SetJCDPController(null);
                toHero.getSkillManager().resetSkillTime(false);
                if (AppDelegate.UID == toHero.Uid)
                {
                    // Only the local player's camera is told to track the hero after the move.
                    AppDelegate.battleCamera.GetComponent<CamareController>().TrackPlayer(true); //摄像机跟随角色移动
                }
            }
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Spawns one skill arrow plus a companion physics object that follows the same path. The
    /// companion makes enemy bullets explode when it touches them.
    /// </summary>
    public static void createDPJian(HeroBase hc_, Vector2 pos, bool isSkill = true)
    {
        //生成实体
        string bulletName = "bullet_skill_jcdp_130";
        if (hc_.SkinId == 133)
        {
            bulletName = "bullet_skill_jcdp_133";
        }
        else if (hc_.SkinId == 216)
        {
            bulletName = "bullet_skill_jcdp_216";
        }
        
        float rad = 0.017453292f * hc_.AttackDeg;
        //改变前的位置
        Vector2 oldPos = new Vector2(hc_.MBody.Pos.x, hc_.MBody.Pos.y);
        //基准点
        Vector2 basicPos = new Vector2(hc_.MBody.Pos.x + 13 * Mathf.Cos(rad), hc_.MBody.Pos.y + 13 * Mathf.Sin(rad));
        //计算后的位置
        Vector2 newPos = new Vector2(0, 0);
        
        // Rotates pos about the hero by the attack angle, and shifts x by 2 when FaceDir is not 1.
        // For example, at 90° an offset of (1, 2) becomes (-2, 1), and at 0° with FaceDir 1 the
        // point stays the same.
        newPos.x = (pos.x - oldPos.x) * Mathf.Cos(rad) - (pos.y - oldPos.y) * Mathf.Sin(rad) + oldPos.x + (hc_.FaceDir == 1 ? 0 : 2);
        newPos.y = (pos.x - oldPos.x) * Mathf.Sin(rad) + (pos.y - oldPos.y) * Mathf.Cos(rad) + oldPos.y;

        GameObject bulletObj = SingtonMgr.bulletFactory.createBullet(bulletName);
        bulletObj.name = bulletName;
        bulletObj.transform.position = new Vector3(newPos.x, newPos.y, 0f);
        // The heading comes from newPos and basicPos. It sets the rotation, converted back to
        // degrees, and the 25-unit velocity.
        float newRad = CallUtil.CalTowVec2Rad(newPos, basicPos);
        bulletObj.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, newRad / 0.017453292f));
        AttackController atkCtr = bulletObj.GetComponent<AttackController>();
        BulletController bulletCtr = atkCtr as BulletController;
        bulletCtr.setOwner(hc_, true);
        bulletCtr.isSkill = isSkill;
        bulletCtr.DamageMult = BaseData.SubBuffBaseMap[119][111901].Effect / 100f;
        bulletCtr.setVelocity(25 * Mathf.Cos(newRad), 25 * Mathf.Sin(newRad));
        bulletCtr.updateDeg(newRad);

        atkCtr.StartPos = newPos;                
        
        // The bullet and the companion share this 0.7 s lifetime and the same velocity, so both
        // travel about 25 × 0.7 = 17.5 units together.
        float time = 0.7f;
        bulletCtr.Time = time;
        atkCtr.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
        // The companion has its own 0.5 × 0.5 rectangle body with no gravity. Its categoryBit is
        // HitObjBit and its maskBit is BulletBit.
        GameObject atkObj = new GameObject();
        ObjectController atkCtrl = SingtonMgr.objectFactory.createObject(atkObj, false);
        atkCtrl.Time = time;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkCtrl;
        atkBody.GravitySacel = 0;
        atkBody.Pos = new Vector3(newPos.x, newPos.y, 0);
        atkCtrl.MBody = atkBody;
        atkCtrl.setVelocity(25 * Mathf.Cos(newRad), 25 * Mathf.Sin(newRad));

        ShapeInfo shape = new ShapeInfo();
        shape.type = ShapeType.Rect;
        shape.width = 0.5f;
        shape.height = 0.5f;
        shape.isTrigger = false;
        shape.categoryBit = Constant.HitObjBit;
        shape.maskBit = Constant.BulletBit;
        atkBody.createShape(shape);


        atkCtrl.contactBeginFunc = (info) =>
        {
            // A contact holds two bodies, so this takes the one that is not the companion.
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (otherBody.MGameObject != null && otherBody.MGameObject.CompareTag("Bullet"))
            {
                AttackController otherAtkCtrl = otherBody.MGameObject.GetComponent<AttackController>();
                // Only bullets whose owner is on another team explode. Bullets with no owner and
                // allied bullets are left alone.
                if (otherAtkCtrl.Owner != null && otherAtkCtrl.Owner.TeamId != hc_.TeamId)
                {
                    otherAtkCtrl.OnHitExplode();
                }                
            }
        }; 
    }
}
