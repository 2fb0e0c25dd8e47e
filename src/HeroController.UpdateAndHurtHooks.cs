/*
 * Runs one hero's per-frame logic and the hooks that raise or lower damage around each hit.
 * mUpdate is the frame tick. It advances the sub-controllers the hero owns and runs deferred
 * requests (end all buffs, end control buffs, create a copy). It then takes either the dead path
 * (hide, recycle or timed revive) or the alive path (regen, animation, attack cadence, delayed
 * actions, skills, buffs, gun, AI, map bounds). The attacker's GetHurtBeforeSubHpByAttacker adds
 * percent and flat bonuses, the defender's GetHurtBeforeSubHpByBeAttacker subtracts reductions,
 * and GetHurtAfterDeadByBeAttacker can cancel a death. Each random roll reseeds Random with the
 * current frame number, so the roll depends only on that frame.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HeroController : HeroBase, IPhysicsEvent
{
    /// <summary>
    /// deltTime is the elapsed frame time in seconds; every timer below counts with it, so a zero
    /// delta freezes regen, attack cadence, delayed actions and revive.
    /// </summary>
    public virtual void mUpdate(float deltTime)
    {
        if (jKPaotaiController != null)
        {
            jKPaotaiController.mUpdate(deltTime);
        }
        if (paotaiCtrls != null && paotaiCtrls.Count > 0)
        {
            // Walks the list from the end, so an entry removed during its own update does not
            // shift the indices still to be visited.
            for (int i = paotaiCtrls.Count - 1; i >= 0; --i)
            {
                paotaiCtrls[i].mUpdate(deltTime);
            }
        }
        if (zhanCheCtrls != null && zhanCheCtrls.Count > 0)
        {
            for (int i = zhanCheCtrls.Count - 1; i >= 0; --i)
            {
                zhanCheCtrls[i].mUpdate(deltTime);
            }
        }
        if (guangCtrl != null)
        {
            guangCtrl.mUpdate(deltTime);
        }
        resetKillNumTime -= deltTime;
        // Once the timer is negative, lxKillNum is zeroed on every frame for as long as it stays
        // negative.
        if (resetKillNumTime < 0)
        {
            lxKillNum = 0;
        }
        updateHate(deltTime);
        calInnerGroundTime(deltTime);
        // Deferred requests are consumed here: each runs once and its flag is cleared, so setting
        // a flag several times before this point still triggers a single call.
        if (preEndAllBuff)
        {
            buffManager.endAllBuff();
            preEndAllBuff = false;
        }
        if(preEndAllKzBuff)
        {
            buffManager.endAllControlBuff();
            preEndAllKzBuff = false;
            // Ending control buffs also clears bBPLLTimeBombBeVoid, so the two reset together.
            bBPLLTimeBombBeVoid = false;
        }
        if (preCreateCopyHero)
        {
            createCopyHero();
            preCreateCopyHero = false;
        }
        // The dead path always returns early, so animations, attacks, buffs, gun, AI and the map
        // check are all paused while dead; only skillManager keeps ticking.
        if (!Alive)
        {
            // deadHideTime accumulates only while it is at most 2 and autoRevive is set, so the
            // hide step fires once: from 1.99 a 0.02 step gives 2.01, it triggers, and later
            // frames skip the block.
            if (deadHideTime <= 2.0f && autoRevive)
            {
                deadHideTime += deltTime;
                if (deadHideTime >= 2.0f)
                {
                    // Monsters are handed to HeroManger for recycling and detached from their
                    // ownerNpc; plain heroes are only deactivated.
                    if (isMonster)
                    {
                        HeroManger.Instance.preRecoveryEnemyHero(this);
                        if (ownerNpc)
                        {
                            ownerNpc.monster = null;
                        }
                    }
                    else if (isCopy)
                    {
                        // A copy unlinks itself on both sides before recycling and returns at
                        // once, skipping SetActive and the skill update below.
                        myOwnerHero.myCopyHero = null;
                        myOwnerHero = null;
                        HeroManger.Instance.preRecoveryCopyHero(this);
                        return;
                    }
                    this.gameObject.SetActive(false);
                }
            }

            //死亡回城
            if (!isMonster && !isCopy&&autoRevive)
            {
                //死亡回城
                deadTime += deltTime;
                // The countdown event is dispatched on every dead frame, not only when a whole
                // second passes.
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.DeadTimeDown, null));
                // With deadTimeDown 10 and 0.5-second frames, revive happens on the 20th dead
                // frame; deadTime is reset first so the next death counts from zero.
                if (deadTime >= deadTimeDown)
                {
                    deadTime = 0f;
                    revive(revivePos);
                }
            }

            skillManager.mUpdate(deltTime);
            return;
        }

        // Regen fires once per accumulated second and the leftover fraction is dropped: with
        // 0.3-second frames the timer reads 0.3, 0.6, 0.9, 1.2, regen runs and it restarts at 0.
        if (recoveryTime < 1f)
        {
            recoveryTime += deltTime;
            if (recoveryTime >= 1f)
            {
                recoveryTime = 0f;
                recoveryBlood();
            }
        }
        // noDamageTime only grows here; this method never resets it.
        noDamageTime += deltTime;

        if (preJump)
        {
            // AddAnimation queues the pre-jump ground clip rather than replacing the current one,
            // and the flag is cleared so it is queued only once.
            AddAnimation(animas["preJumpGroundAni"], true, 0);
            preJump = false;
        }
        if (!jumping && !preJump)
        {
            // The moving clip is used only while gravity is on. It is the run clip when facing the
            // movement direction or while a transfiguration buff is active, and the back-walk clip
            // otherwise. Zero gravity or standing still gives idle.
            if (moving && mBody.GravitySacel != 0f)
            {
                if (faceDir == movingDir || buffManager.isExistTransfigurationBuff())
                {
                    SetAnimation(animas["runAni"], true, 0);
                }
                else
                {
                    SetAnimation(animas["backWalkAni"], true, 0);
                }
                
            }
            else
            {
                SetAnimation(animas["idleAni"], true, 0);
            }
        }
        

        // Attack cadence: the delay drains each frame, and when attacking with no delay left a
        // shot is synced and the delay is reloaded from ShootDelay.
        if (curAtcDelay >= 0)
            curAtcDelay -= deltTime;
        if (attacking && curAtcDelay <= 0)
        {
            // preAtkTimes is counted before preFireSync runs.
            ++preAtkTimes;
            preFireSync();
            curAtcDelay = attrManager.ShootDelay;

            // Attack-speed-up buff effects are subtracted and slow buffs added, then the sum is
            // clamped at -1 so the multiplier never goes negative. Example: ShootDelay 0.5 with up
            // 0.2 and slow 0.1 gives -0.1, so the delay is 0.45. Ups totalling 1.5 clamp to -1,
            // giving a delay of 0 and a shot every frame while attacking.
            float addAtkSpeed = 0;
            for (int i = 0; i < CommonSkillFactory.AddAttackSpeedBuffTypeTb.Count; ++i)
            {
                if (getBuffManager().getBuffBase(CommonSkillFactory.AddAttackSpeedBuffTypeTb[i]) != null)
                {
                    addAtkSpeed -= (getBuffManager().getBuffEffect(CommonSkillFactory.AddAttackSpeedBuffTypeTb[i]));
                }
            }
            for (int i = 0; i < CommonSkillFactory.SubAttackSpeedBuffTypeTb.Count; ++i)
            {
                if (getBuffManager().getBuffBase(CommonSkillFactory.SubAttackSpeedBuffTypeTb[i]) != null)
                {
                    addAtkSpeed += (getBuffManager().getBuffEffect(CommonSkillFactory.SubAttackSpeedBuffTypeTb[i]));
                }
            }
            addAtkSpeed = Mathf.Max(-1, addAtkSpeed);

            curAtcDelay = (1 + addAtkSpeed) * curAtcDelay;
        }

        // The three delayed actions share one pattern: a positive timer counts down and, on
        // crossing zero, snaps to 0 and runs its action exactly once; 0 means idle.
        if (daoDelayTime > 0)
        {
            daoDelayTime -= deltTime;
            if (daoDelayTime <= 0)
            {
                daoDelayTime = 0;
                checkDaoCol();
            }
        }
        if (sldDelayTime > 0)
        {
            sldDelayTime -= deltTime;
            if (sldDelayTime <= 0)
            {
                sldDelayTime = 0;
                sldFire();
            }
        }
        if (downJumpTime > 0)
        {
            downJumpTime -= deltTime;
            if (downJumpTime <= 0)
            {
                downJumpTime = 0;
                endDownJump();
            }
        }
        if(crossCsmTime>0)
        {
            // crossCsmTime only counts down and may end slightly below zero.
            crossCsmTime -= deltTime;
        }

        // The per-second step runs while diannengVal is positive, or always for BingDi61, and
        // never for BingDi81 or BingDi86. BingDi61 gains 10 in weaponState 1 and 5 otherwise,
        // capped at 100, so 97 in state 1 becomes 100. BingDi11 drains the table amount, floored
        // at 0. Every other hero keeps its value, but the bar is still refreshed.
        if (diannengVal > 0 || heroId == (int)global::HeroId.BingDi61)
        {
            if (heroId != (int)global::HeroId.BingDi81 && heroId != (int)global::HeroId.BingDi86)
            {
                diannengSubTime += deltTime;
                if (diannengSubTime >= 1f)
                {
                    diannengSubTime = 0;
                    if (heroId == (int)global::HeroId.BingDi61)
                    {
                        if (weaponState == 1)
                        {
                            diannengVal = Mathf.Min(diannengVal + 10, 100);
                        }
                        else
                        {
                            diannengVal = Mathf.Min(diannengVal + 5, 100);
                        }
                    }
                    else if (heroId == (int)global::HeroId.BingDi67)
                    {
                        //八極琅琊无效
                    }
                    else if (heroId == (int)global::HeroId.BingDi11)
                    {
                        diannengVal = Mathf.Max(diannengVal - (int)(BaseData.SubBuffBaseMap[47][104703].Effect), 0);
                    }
                    updateDiannengBar();
                }
            }
        }

        if (null != copyHero)
        {
            // When the copy's countdown expires, its physics body is deactivated before the
            // GameObject is destroyed, and the reference is cleared so this block stops running.
            copyHeroTimeDown -= deltTime;
            if (copyHeroTimeDown <= 0f)
            {
                HeroController tempHeroCtrl = copyHero.GetComponent<HeroController>();
                tempHeroCtrl.mBody.Active = false;
                Destroy(copyHero);
                copyHero = null;
            }
        }
            
        if (preMove)
        {
            // preMove is not cleared here, so setPosToCsm runs on every frame while the flag stays
            // set.
            setPosToCsm();
        }
        // Skills, then buffs, then gun are ticked before AI, so AI sees this frame's updated
        // state.
        skillManager.mUpdate(deltTime);
        buffManager.mUpdate(deltTime);
        gunCtrl.mUpdate(deltTime);
        if (aiModel)
        {
            // AI runs only in aiModel, only when the hero can move or attack, and never mid-jump.
            if (canMoving() || canAttack())
            {
                if (!Jumping)
                {
                    ai.aiUpdate(deltTime);
                }
            }
        }
        // Same once-per-interval pattern as regen, with a 3-second period for checkZB.
        if(checkZbTime <= 3.0f)
        {
            checkZbTime += deltTime;
            if(checkZbTime >= 3.0f)
            {
                getAttrManager().checkZB();
                checkZbTime = 0f;
            }
        }
        if (fuhuoHero)
        {
            cFuhuoTime += deltTime;
            // Progress is cFuhuoTime over 5, so 2.5 seconds reports 0.5; reaching 5 seconds calls
            // fuhuoSuccess, and cFuhuoTime is not reset here.
            updateFuhuoPro(cFuhuoTime / 5f);
            if (cFuhuoTime >= 5f)
            {
                fuhuoSuccess();
            }
        }

        // The bounds check runs last, so it sees the position after every other update in the
        // frame.
        checkInMap();
    }
    public bool checkIsOutMap()
    {
        // With no GameMap this returns false, so the hero is never treated as out of bounds.
        if (SingtonMgr.gameManager.GameMap)
        {
            return !SingtonMgr.gameManager.GameMap.IsPosInnerArea(mBody.Pos);
        }
        return false;
    }
    public virtual void checkInMap()
    {
        if (checkIsOutMap())
        {
            // The map is found by object name on each call and gives a revive position based on
            // revivePos. updateBodyPos follows the transform move because checkIsOutMap tests
            // mBody.Pos, not the transform.
            Vector3 posNew = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(revivePos);
            transform.position = posNew;
            updateBodyPos();
        }
    }
    //设置模型透明
    public override void changeSkillObjAlpha(float aPer)
    {
        // A null skillExtraObj makes this a no-op; alpha exactly 0 also deactivates the object,
        // and any other value re-enables it.
        if (null != skillExtraObj)
        {
            Color color = skillExtraObj.GetComponent<SpriteRenderer>().color;
            color.a = aPer;
            skillExtraObj.GetComponent<SpriteRenderer>().color = color;
            skillExtraObj.SetActive(!(aPer == 0f));
        }
    }
    //八极蛟龙
    public override void onKillEnemy()
    {
        // Each kill adds a fresh B_10035 buff; how repeated adds combine is left to the buff
        // manager.
        getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam((int)BuffType.B_10035, 1f, 5f, 0, null), this));
    }
    /// <summary>
    /// Attacker-side bonus: percent and flat amounts are summed from four buff queries (target bad
    /// buffs, target sex, target hero type, battle type). The result is damage × (1 + percent/100)
    /// + flat, with no clamp. Example: 200 damage, 15 percent and 20 flat gives 200 + 30 + 20 =
    /// 250.
    /// </summary>
    public override float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType = 1)
    {
        float realDamage = damage;

        float addDamagePer = 0;
        float addDamage = 0;
        float tmpAddDamagePer = 0;
        float tmpAddDamage = 0;
        List<int> badBuffIds = beAttacker.buffManager.IsExistBadBuff();
        // The bad-buff bonus is queried only when the target carries at least one bad buff.
        if (badBuffIds.Count > 0)
        {
            buffManager.GetAddDamageTakeBadBuff(badBuffIds, out tmpAddDamagePer, out tmpAddDamage);
            addDamagePer += tmpAddDamagePer;
            addDamage += tmpAddDamage;
        }
        buffManager.GetAddDamageToSex(beAttacker.getAttrManager().Sex, out tmpAddDamagePer, out tmpAddDamage);
        addDamagePer += tmpAddDamagePer;
        addDamage += tmpAddDamage;

        buffManager.GetAddDamageToHeroType((int)beAttacker.getAttrManager().HeroType,out tmpAddDamagePer, out tmpAddDamage);
        addDamagePer += tmpAddDamagePer;
        addDamage += tmpAddDamage;

        buffManager.GetAddDamageOnBattleType(SingtonMgr.gameManager.BattleType,out tmpAddDamagePer, out tmpAddDamage);
        addDamagePer += tmpAddDamagePer;
        addDamage += tmpAddDamage;

        realDamage += (addDamagePer / 100f) * realDamage + addDamage;

        bool awakeChip;
        // huShu is a percent chance to break every shield on the target. The roll is 0 to 99, so
        // 30 succeeds on results 0 to 29, and 100 or more always succeeds.
        float huShu = buffManager.GetExistBreanHuDunProbabilityByAtk(out awakeChip);
        if (huShu > 0)
        {
            Random.seed = AppDelegate.curFrame;
            int result = Random.Range(0, 100);
            if (result < huShu)
            {
                if (beAttacker.getAttrManager().NengYuanDunHp > 0)
                {
                    if (null != beAttacker.rotateNode.Find("effect_dun"))
                    {
                        PoolManager.Instance.RecoveryObj(beAttacker.rotateNode.Find("effect_dun").gameObject);
                    }
                    // Breaking the energy shield also removes the effect_dun visual and ends the
                    // B_10059 buff on the target.
                    beAttacker.buffManager.endBuffByType((int)BuffType.B_10059);
                }
                if (beAttacker.getAttrManager().HuDunHp > 0)
                {
                    if (null != beAttacker.rotateNode.Find("effect_dun"))
                    {
                        PoolManager.Instance.RecoveryObj(beAttacker.rotateNode.Find("effect_dun").gameObject);
                    }
                    // Skins 125 and 180 use their own shield effect name; every other skin uses
                    // the default.
                    string effectName = "effect_lxb_bd";
                    if (beAttacker.SkinId == 125)
                    {
                        effectName = "effect_lxb_bd125";
                    }
                    else if (beAttacker.SkinId == 180)
                    {
                        effectName = "effect_lxb_bd180";
                    }
                    if (null != beAttacker.rotateNode.Find(effectName))
                    {
                        PoolManager.Instance.RecoveryObj(beAttacker.rotateNode.Find(effectName).gameObject);
                    }
                    
                }
                if (beAttacker.getAttrManager().HuDunHpFeiji > 0)
                {
                    beAttacker.changeSkillObjAlpha(0f);
                }
                if (beAttacker.getAttrManager().HuDunHpZhouYu > 0)
                {
                    beAttacker.changeSkillObjAlpha(0f);
                    // Also removes the pending timed callback registered under
                    // ZhouYuHunDunEndFuncId on the target.
                    ZhouYuHero zhouyu = beAttacker as ZhouYuHero;
                    if(zhouyu)
                    {
                        SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(zhouyu.ZhouYuHunDunEndFuncId);
                    }
                }
                // All four shield values are zeroed after the visuals go, whichever of them were
                // actually up.
                beAttacker.getAttrManager().HuDunHp = 0;
                beAttacker.getAttrManager().NengYuanDunHp = 0;
                beAttacker.getAttrManager().HuDunHpFeiji = 0;
                beAttacker.getAttrManager().HuDunHpZhouYu = 0;
                if (awakeChip)
                {
                    // The awake chip effect plays only when the break roll succeeded and the query
                    // reported awakeChip.
                    skillManager.PlayHeroAwakeChipEffect();
                }
            }
        }
        float recoveryHpPer;
        float recoveryHp;
        buffManager.GetSubRecoveryEffectByAtk(out recoveryHpPer, out recoveryHp);
        if(recoveryHpPer>0)
        {
            // The percent is turned into a fraction before building the buff, so 20 becomes 0.2;
            // the flat amount is passed unchanged. Each buff is placed on the target with this
            // hero as its source.
            beAttacker.buffManager.addBuff(CommonSkillFactory.createCommonSubRecoveryHpBuff(new BuffParam((int)BuffType.CommonSubRecoveryHpPer, recoveryHpPer/100, 3, 0, null), beAttacker, this, 1));
        }
        if (recoveryHp > 0)
        {
            beAttacker.buffManager.addBuff(CommonSkillFactory.createCommonSubRecoveryHpBuff(new BuffParam((int)BuffType.CommonSubRecoveryHp, recoveryHp, 3, 0, null), beAttacker, this,2));
        }
        return realDamage;
    }
    public override float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, Tower beAttacker, float damage)
    {
        // Towers get only the battle-type bonus, through the same percent-plus-flat formula.
        float realDamage = damage;
        float addDamagePer = 0;
        float addDamage = 0;
        float tmpAddDamagePer = 0;
        float tmpAddDamage = 0;
        buffManager.GetAddDamageOnBattleType(SingtonMgr.gameManager.BattleType, out tmpAddDamagePer, out tmpAddDamage);
        addDamagePer += tmpAddDamagePer;
        addDamage += tmpAddDamage;
        realDamage += (addDamagePer / 100f) * realDamage + addDamage;
        return realDamage;
    }
    public override float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, Ore beAttacker, float damage)
    {
        // Ores likewise get only the battle-type bonus.
        float realDamage = damage;
        float addDamagePer = 0;
        float addDamage = 0;
        float tmpAddDamagePer = 0;
        float tmpAddDamage = 0;
        buffManager.GetAddDamageOnBattleType(SingtonMgr.gameManager.BattleType, out tmpAddDamagePer, out tmpAddDamage);
        addDamagePer += tmpAddDamagePer;
        addDamage += tmpAddDamage;
        realDamage += (addDamagePer / 100f) * realDamage + addDamage;
        return realDamage;
    }
    public override float GetHurtBeforeSubHpByBeAttacker(AttackController atkCtrl, float damage, int hurtType = 1)
    {
        // Defender-side reduction, summed in percent units. Buff effects held as fractions (the
        // SubDamagePer table, B_10044) are multiplied by 100, while table and literal values are
        // added as they are. The result is damage − damage × percent/100 − flat, clamped at 0.
        // Example: 300 damage, 50 percent and 20 flat gives 300 − 150 − 20 = 130.
        float realDamage = damage;
        //扣血前就更改伤害
        float subDamagePer = 0;
        for (int i = 0; i < CommonSkillFactory.SubDamagePerBuffTypeTb.Count; ++i)
        {
            BuffBase bf = buffManager.getBuffBase(CommonSkillFactory.SubDamagePerBuffTypeTb[i]);
            if (bf != null)
            {
                subDamagePer += bf.Effect*100f;
            }
        }
        //限时07，越远伤害越低
        if (atkCtrl.Owner != null && heroId == (int)global::HeroId.LiuXueBiao76)
        {
            float distance = Vector2.Distance(getRPosition(), atkCtrl.Owner.getRPosition());
            if (distance > 5f)
            {
                // Distance over 5 adds the 118001 entry. Low HP combined with a hit from behind
                // adds the same entry again, so the two can stack to twice it.
                subDamagePer += (float)BaseData.SubBuffBaseMap[(int)SkillId.HuXia76][118001].Effect;
            }
            if (attrManager.getHpPercent() < (float)BaseData.SubBuffBaseMap[(int)SkillId.HuXia76][118002].Effect && isAttackBehindMyBack(atkCtrl.Owner))
            {
                subDamagePer += (float)BaseData.SubBuffBaseMap[(int)SkillId.HuXia76][118001].Effect;
            }
        }
        // B_14 cuts damage by 50 percent only while HP is at least 80 percent.
        if (getBuffManager().getBuffEffect((int)(BuffType.B_14)) != 0 && attrManager.getHpPercent() >= 80f)
        {
            subDamagePer+= 50f;
        }
        //神乐量天-后裔限伤
        if (getBuffManager().getBuffEffect((int)(BuffType.B_10025)) != 0)
        {
            // The B_10025 cut applies only when the attack started on the side the hero faces:
            // facing 1 with a larger start x, or facing -1 with a smaller one.
            if((FaceDir==1 && atkCtrl.StartPos.x>MBody.Pos.x)|| (FaceDir == -1 && atkCtrl.StartPos.x < MBody.Pos.x))
            {
                subDamagePer += getBuffManager().getBuffEffect((int)(BuffType.B_10025));
            }
        }
        if (getBuffManager().getBuffEffect((int)(BuffType.B_72)) != 0)
        {
            float hpPer = getAttrManager().getHpPercent();
            if (hpPer <= 50f)
            {
                if (getBuffManager().noBuffTime == 0)
                {
                    // Cut grows in 18 percent steps as HP falls: 50 HP gives floor(1) = 1, so 18;
                    // 35 gives floor(2.5) = 2, so 36; 5 gives 5, so 90. At 0 HP it reaches 108
                    // percent and damage clamps to 0.
                    float per = Mathf.FloorToInt((60f - hpPer) / 10) * 0.18f;
                    subDamagePer += per * 100f;
                }
                    
            }
        }
        //09-水行吞元ssr-限时100降伤
        if (getBuffManager().getBuffEffect((int)BuffType.B_79) != 0)
        {
            subDamagePer += 50f;
        }
        //挑战4虚弱降伤
        if (getBuffManager().getBuffEffect((int)BuffType.B_10044) != 0)
        {
            subDamagePer += (getBuffManager().getBuffEffect((int)BuffType.B_10044)*100);
        }
        //雨濛连瑶-皮肤47降伤
        if (heroId == (int)global::HeroId.LianYao47)
        { 
            // LianYao47 gets its table cut only while any control buff is on it.
            if(buffManager.isExistAllControlBuff())
            {
                subDamagePer += (float)BaseData.SubBuffBaseMap[(int)SkillId.Xuqiu47][112002].Effect;
            }
        }

        float negativeDamage = 0;
        float tmpNegativeDamagePer = 0;
        float tmpNegativeDamage = 0;
        List<int> goodBuffIds = buffManager.IsExistBadBuff();
        buffManager.GetSubDamageTakeBadBuff(goodBuffIds,out tmpNegativeDamagePer,out tmpNegativeDamage);
        subDamagePer += tmpNegativeDamagePer;
        negativeDamage += tmpNegativeDamage;
        // Sex and hero-type reductions need a non-tower attack with an owner, since both read the
        // owner's attributes.
        if (!atkCtrl.isTower && atkCtrl.Owner) 
        {
            buffManager.GetSubDamageFromSex(atkCtrl.Owner.getAttrManager().Sex,out tmpNegativeDamagePer,out tmpNegativeDamage);
            subDamagePer += tmpNegativeDamagePer;
            negativeDamage += tmpNegativeDamage;
        }
        buffManager.GetSubDamageOnBattleType(SingtonMgr.gameManager.BattleType,out tmpNegativeDamagePer,out tmpNegativeDamage);
        subDamagePer += tmpNegativeDamagePer;
        negativeDamage += tmpNegativeDamage;
        if (!atkCtrl.isTower && atkCtrl.Owner) 
        {
            buffManager.GetSubDamageFromHeroType((int)atkCtrl.Owner.getAttrManager().HeroType,out tmpNegativeDamagePer,out tmpNegativeDamage);
            subDamagePer += tmpNegativeDamagePer;
            negativeDamage += tmpNegativeDamage;
        }
        //攻击者身上的降伤(或有或无)
        if(!atkCtrl.isTower)
        {
            //攻击方死亡后，buff被释放，这时候仍进行消息回调，导致找不到攻击方
            float cDSubPer = 0;
            float cDSubDmg = 0;
            // Without an owner the counteract values stay 0.
            if (atkCtrl.Owner != null)
            {
                atkCtrl.Owner.buffManager.GetCounteractEnemySubDamage(out cDSubPer, out cDSubDmg);
            }
            // The attacker's counteract values are subtracted from the reductions and can push
            // them below zero, raising damage: −20 percent on 300 gives 360.
            subDamagePer -= cDSubPer;
            negativeDamage -= cDSubDmg;
        }


        realDamage -= (subDamagePer / 100f) * realDamage + negativeDamage;
        if (realDamage < 0)
            realDamage = 0;

        return realDamage;
    }
    /// <summary>
    /// Both after-HP hooks only forward to HeroBase; hero-specific post-damage behaviour would go
    /// in these overrides.
    /// </summary>
    public override void GetHurtAfterSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType)
    {
        base.GetHurtAfterSubHpByAttacker(atkCtrl, beAttacker, damage, hurtType);
    }


    public override void GetHurtAfterSubHpByBeAttacker(AttackController atkCtrl, float damage, int hurtType)
    {
        base.GetHurtAfterSubHpByBeAttacker(atkCtrl, damage, hurtType);
    }
    public override bool GetHurtAfterDeadByBeAttacker(AttackController atkCtrl, float damage, int hurtType)
    {
        bool awakeChip;
        // probability is a percent, rolled like the shield break. On success the hero gets a
        // B_11990 buff sourced from itself and 100 HP through addHp, and false is returned. true
        // means no rescue happened.
        float probability = buffManager.GetExistVoidDeadProbability(out awakeChip);

        if (probability > 0)
        {
            Random.seed = AppDelegate.curFrame;
            int result = Random.Range(0, 100);
            if (result < probability)
            {
                buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam((int)BuffType.B_11990, 1, 0.5f, 0, null), this, this,0));
                attrManager.addHp(100);
                if (awakeChip)
                {
                    skillManager.PlayHeroAwakeChipEffect();
                }
                return false;
            }
        }
        return true;
    }
}
