/*
 * Resolves one incoming hit on a hero, either from another unit through getHurt or from a tower
 * through getTowerHurt. getHurt first picks a base damage from the AttackController. It then runs
 * that figure through hero-id and buff rules and through the victim-side and attacker-side Before
 * hooks. A final branch either heals the hero (buttleSubHp) or subtracts HP, plays hit feedback,
 * dispatches a HeroState event and applies carried buffs. Medal skills, attacker healing and the
 * After hooks follow; when the resulting HP is zero or below, revive chances are tried before
 * dead() and kill bookkeeping. Each random roll reseeds UnityEngine.Random from
 * AppDelegate.curFrame just before use.
 */
using System;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;
using Spine;
using UnityEngine;

public partial class HeroController : HeroBase, IPhysicsEvent {

    /// <summary>
    /// Handles a hit from a unit-owned AttackController; hurtType defaults to 1 and is replaced by
    /// 2 on a crit before the After hooks receive it.
    /// </summary>
    public override void getHurt(AttackController atkCtrl, int hurtType = 1)
    {
        // Dead heroes ignore hits entirely, so not even the buff interruption below runs.
        if (!this.Alive) {
            return;
        }
        // This runs before ifCanBeAttack, so the interruption happens even when the hit itself is
        // blocked. If the attacker holds any buff or be-buff listed in
        // EndSingSkillByAtkBuffTypeTb, this hero loses every buff type in SingSkillBuffTypeTb. The
        // search stops at the first match.
        if (atkCtrl != null && atkCtrl.Owner != null) {
            bool isExistBuff = false;
            for (int i = 0; i < CommonSkillFactory.EndSingSkillByAtkBuffTypeTb.Count; i++) {
                BuffBase buff = atkCtrl.Owner.buffManager.getBuffBase(CommonSkillFactory.EndSingSkillByAtkBuffTypeTb[i]);
                if (buff != null) {
                    isExistBuff = true;
                    break;
                }
                buff = atkCtrl.Owner.buffManager.getBeBuffBase(CommonSkillFactory.EndSingSkillByAtkBuffTypeTb[i]);
                if (buff != null) {
                    isExistBuff = true;
                    break;
                }
            }
            if (isExistBuff) {
                for (int i = 0; i < CommonSkillFactory.SingSkillBuffTypeTb.Count; i++) {
                    buffManager.endBuffByType(CommonSkillFactory.SingSkillBuffTypeTb[i]);
                }
            }
        }
        if (!this.ifCanBeAttack()) {
            return;
        }
        // Any hit that passes ifCanBeAttack restarts noDamageTime.
        this.noDamageTime = 0f;

        float ahp;
        // hp keeps this hero's HP from before the hit; the hero 56 revive adds it back after a
        // fatal blow.
        float damage, hp = (float)getAttrManager().CurHp;
        // The first non-zero source wins: PerDamage as a fraction of MaxHp, then RealDamage, then
        // flat Damage, and only when all three are zero BattleCal.calDamage from both attribute
        // sets. Bosses, and team 2 in HERO_CHALLENGE, take a fixed 0.005 of MaxHp from percent
        // damage instead, so a MaxHp of 20000 loses 100 whatever PerDamage is.
        if ((float)atkCtrl.PerDamage != 0f) {
            if (isBoss)
                damage = 0.005f * (float)this.attrManager.MaxHp; //神话按千分之五扣血
            else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.HERO_CHALLENGE && this.TeamId == 2)
                damage = 0.005f * (float)this.attrManager.MaxHp; //英雄挑战
            else
                damage = (float)atkCtrl.PerDamage * (float)this.attrManager.MaxHp;
        }
        else if ((float)atkCtrl.RealDamage != 0f) {
            damage = (float)atkCtrl.RealDamage;
        }
        else if ((float)atkCtrl.Damage != 0f) {
            damage = (float)atkCtrl.Damage;
        }
        else {
            damage = BattleCal.calDamage(atkCtrl.Owner.getAttrManager(), this.attrManager, atkCtrl);
        }

        HeroController he = atkCtrl.Owner as HeroController;

        // Victim-side hero-id rules. The 78 and 79 multipliers read Effect as a percent of the
        // damage kept, so an Effect of 80 leaves 80%.
        if ((int)heroId == 71) {
            addWolvesDocBloodKnifeNum();
        }
        else if ((int)heroId == 29) {
            if (CommonSkillFactory.checkIsNormalOrSkillAtkAddBlood(atkCtrl.Owner)) {
                damage = 0;
            }
        }
        else if ((int)heroId == 78) {
            if(atkCtrl.Owner.getAttrManager().Sex == (int)HERO_SEX.SEX_MALE) {
                damage *= (float)BaseData.SubBuffBaseMap[184][118406].Effect / 100;
            }
        }
        else if ((int)heroId == 79) {
            if(atkCtrl.Owner.getAttrManager().HeroType == (int)HERO_TYPE.HERO_TYPE_FIGHTER) {
                damage *= (float)BaseData.SubBuffBaseMap[186][118603].Effect / 100;
            }
        }
        // invincible or blockAllDamage zero the damage here, but every later step still runs with
        // that zero, including carried buffs and hooks.
        if (buffManager.getBuffEffect((int)BUFF_TYPE.invincible) != 0 || buffManager.getBuffEffect((int)BUFF_TYPE.blockAllDamage) != 0) {
            damage = 0;
        }
        if(atkCtrl.isSkill) {      //英杰技能免伤
            // Skill damage absorbed here is first added to LQSSuckSkillDamageNum and only then
            // zeroed.
            if (getBuffManager().getBuffEffect((int)BUFF_TYPE.jing_DouLiSheng_hert) != 0) {
                LQSSuckSkillDamageNum += damage;
                damage = 0;
            }

            // Any buff type from VoidSkillDamageBuffTypeTb on this hero voids skill damage; the
            // loop does not stop early, but the result is the same.
            for (int i = 0; i < CommonSkillFactory.VoidSkillDamageBuffTypeTb.Count; i++) {
                BuffBase buff = this.buffManager.getBuffBase(CommonSkillFactory.VoidSkillDamageBuffTypeTb[i]);
                if (buff != null) {
                    damage = 0;
                }
            }
        }
        else{                  //英杰普攻免伤
            // Only EAttackType.Normal hits reach these rules; other non-skill attack types go
            // straight to the hero 71 target bookkeeping below.
            if ((int)atkCtrl.AttackType == (int)EAttackType.Normal) {
                if ((int)heroId == 48) {
                    // A charge of this shield absorbs one whole normal hit and is spent by it.
                    if (isTSHasShield()) {
                        subTSShield();
                        damage = 0;
                    }
                }
                else if ((int)heroId == 77) {
                    // 奖姿雅 加伤.
                    if(atkCtrl.Owner.getAttrManager().HeroType == (int)HERO_TYPE.HERO_TYPE_PRIME_MINISTER) {
                        // Effect is a percent bonus here, so an Effect of 20 makes the factor 1.2.
                        damage *= 1+(float)BaseData.SubBuffBaseMap[182][118206].Effect / 100;
                    }
                }
                if ((int)atkCtrl.Owner.HeroId == 69) {
                    var myHero = atkCtrl.Owner as HeroController;
                    if (myHero && myHero.bIceHunterInnerEddy) {
                        // The stack count is capped at 5, and the buff effect grows linearly with
                        // it: with an Effect of 4, the fifth stack gives 0.2. Each hit re-adds the
                        // buff with the new total.
                        myHero.IceHunterAddAdPenCnt = Math.Min(5, myHero.IceHunterAddAdPenCnt + 1);
                        myHero.buffManager.addBuff(CommonSkillFactory.createCommonAddAdPenPerBuff(new BuffParam(
                            (int)BUFF_TYPE.ice_hunter_inner_eddy_ad, myHero.IceHunterAddAdPenCnt * (float)BaseData.SubBuffBaseMap[163][116302].Effect / 100,
                            BaseData.SubBuffBaseMap[163][116302].Time,0), myHero, myHero));
                    }
                }
                else if ((int)atkCtrl.Owner.HeroId==7) {
                    // Damage triples against a target that carries any dizziness buff.
                    if(this.buffManager.isExistDizzinessBuff()) {
                        damage *= 3;
                    }
                } else if((int)atkCtrl.Owner.HeroId == 77) { 
                    if (he) {
                        he.onJiangZiyaNormalAtk();
                        if ((int)atkCtrl.CritVal > 0) {
                            he.onJiangZiyaNormalAtkCrit();
                        }
                    }
                } else if ((int)atkCtrl.Owner.HeroId==82) {
                    // Energy is granted only if this target already carries consume_energy_comeup
                    // from an earlier hit. The buff is then applied again, so the first hit on a
                    // fresh target gives no energy.
                    if(buffManager.getBuffEffect((int)BUFF_TYPE.consume_energy_comeup) != 0) {
                        LiBaiHero liBaiHero = atkCtrl.Owner as LiBaiHero;
                        if (liBaiHero) {
                            liBaiHero.AddLiBaiEnergy(1);
                        }
                    }
                    buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(
                        (int)BUFF_TYPE.consume_energy_comeup, (float)BaseData.SubBuffBaseMap[192][119203].Effect / 100,
                        BaseData.SubBuffBaseMap[192][119203].Time, 0), this, atkCtrl.Owner));
                }

                // Same voiding as for skills, but driven by the VoidNormalDamageBuffTypeTb list.
                for (int i = 0; i < CommonSkillFactory.VoidNormalDamageBuffTypeTb.Count; i++) {
                    BuffBase buff = this.buffManager.getBuffBase(CommonSkillFactory.VoidNormalDamageBuffTypeTb[i]);
                    if (buff != null) {
                        damage = 0;
                    }
                }
            }
            // The target is recorded on every non-skill hit from hero 71, not only on Normal ones.
            if ((int)atkCtrl.Owner.HeroId == 71 && he) {
                he.WolvesDocSkillTargetHero = this;
            }
        }
        // These attacker-side 78 and 79 rules apply to skill and non-skill hits alike.
        if ((int)atkCtrl.Owner.HeroId == 78) {
            if (attrManager.Sex == (int)HERO_SEX.SEX_FEMALE) {
                damage *= (float)BaseData.SubBuffBaseMap[184][118406].Effect / 100;
            }
        } else if ((int)atkCtrl.Owner.HeroId == 79) {
            buffManager.addBuff(CommonSkillFactory.createCommonSubRecoveryHpBuff(
            new BuffParam( (int)BUFF_TYPE.wukong_hurt_sub_recoveryhp, 1f, BaseData.SubBuffBaseMap[186][118604].Time), this, atkCtrl.Owner, 1));
        }
        // 英杰吸血.
        if(atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.xixeu_atk) != 0 && (float)atkCtrl.PerDamage == 0) {
            if (heroId == 29) damage = 0; // 百里守约不吸血.
            if(damage > 0)
                atkCtrl.Owner.getAttrManager().addHpFeiji(damage * (float)BaseData.SubBuffBaseMap[70][107001].Effect / 100);
        }

        // The victim hook runs first, so the attacker hook receives the figure the victim already
        // adjusted.
        damage = GetHurtBeforeSubHpByBeAttacker(atkCtrl, damage, hurtType);// 英杰.
        damage = atkCtrl.Owner.GetHurtBeforeSubHpByAttacker(atkCtrl, this, damage, hurtType);// 英杰.

        // A result of one million or more sends a ClientErrorRqst built by getZBPlayerParam, but
        // only while hasSendZB is false; setting that flag stops later hits from sending again.
        // isZuobi is set on every such hit.
        if (damage >= 1000000) {
            if (!AppDelegate.hasSendZB) {
                string str = AppDelegate.getZBPlayerParam(atkCtrl.Owner.Uid, 0, 0);
                var packet = new ClientErrorRqst(str, 0);
                packet.send();
                AppDelegate.hasSendZB = true;
            }
            AppDelegate.isZuobi = true;
        }

        // Under buttleSubHp the damage heals the hero instead. Everything in the else branch is
        // then skipped: counters, feedback, the event and carried buffs.
        if (buffManager.getBuffEffect((int)BUFF_TYPE.buttleSubHp) != 0) {
            ahp = this.attrManager.addHp(damage);
            SingtonMgr.gameManager.battleReport.addReport(this.uid, "AddHp : ahp:" + damage);
        }
        else {
            if(buffManager.getBuffEffect((int)BUFF_TYPE.counter_probability) != 0) {
                // Range(0, 100) yields 0 to 99 and the test uses <=, so an effect of 30 succeeds
                // on 31 of the 100 values. The roll also needs a living attacker.
                UnityEngine.Random.seed = AppDelegate.curFrame;
                int ranNum = UnityEngine.Random.Range(0, 100);
                if (ranNum <= buffManager.getBuffEffect((int)BUFF_TYPE.counter_probability) && atkCtrl.Owner.Alive) {
                    // A throwaway AttackController owned by this hero hits the attacker back
                    // through the attacker's own getHurt. Only DamageMult and CritVal are set
                    // before that call.
                    GameObject tempAtkGo = new GameObject();
                    AttackController tempAtkCtrl = tempAtkGo.AddComponent<AttackController>();
                    tempAtkCtrl.setOwner(this, false);
                    tempAtkCtrl.DamageMult = 1;
                    tempAtkCtrl.CritVal = BattleCal.calCritVal(getAttrManager());
                    atkCtrl.Owner.getHurt(tempAtkCtrl);
                    Destroy(tempAtkGo);
                }
            }
            // The redirected share is damage times the buff Effect and is removed from this hit:
            // 1000 damage with an Effect of 0.4 sends 400 to the attacker and leaves 600.
            // tempAtkCtrl.Damage can still be read after Destroy because Unity delays object
            // destruction until after the current update.
            var RudeTowerBuff = buffManager.getBuffBase((int)BUFF_TYPE.hero31_skill2_2); //野蛮冲撞的buff-英杰经过塔召唤的野蛮被塔打出去的伤害被转移给塔.
            if (RudeTowerBuff != null && atkCtrl.Owner.Alive) {
                var tempAtkGo = new GameObject();
                var tempAtkCtrl = tempAtkGo.AddComponent<AttackController>();
                tempAtkCtrl.setOwner(this, false);
                tempAtkCtrl.Damage = damage * RudeTowerBuff.Effect;
                atkCtrl.Owner.getHurt(tempAtkCtrl);
                Destroy(tempAtkGo);
                damage -= tempAtkCtrl.Damage;
            }

            // Only hits above half of MaxHp try the decomposition medal skill. With a MaxHp of
            // 10000, a 6000 hit qualifies, and a positive return voids it.
            if (damage > (float)attrManager.MaxHp * 0.5f) {
                float decomposition = skillManager.tryUseMedalSkill((int)MEDAL_SKILL_TYPE.decomposition);
                if (decomposition > 0) {
                    damage = 0;
                }
            }

            // ahp is the HP after this subtraction; it decides the death check near the end.
            ahp = attrManager.subHp(damage, atkCtrl.Owner.RUid);
            SingtonMgr.gameData.updateDamageInfo(atkCtrl.Owner.Uid, this.uid, damage);
            SingtonMgr.gameManager.battleReport.addReport(this.uid, "GetHurt : damage:" + damage + " attacker:" + atkCtrl.Owner.Uid);
            // Bosses skip the hit animation.
            if (!isBoss)
                this.SetAnimation(animas["hitAni"], false, 2);
            // The hero flashes red and recoveColor restores it 0.2 seconds later, unless
            // noColorChange is active.
            if (buffManager.getBuffEffect((int)BUFF_TYPE.noColorChange) == 0) {
                skeletonAnimation.Skeleton.SetColor(UnityEngine.Color.red);
                Invoke("recoveColor", 0.2f);
            }

            int type = hurtType;
            // A crit value or the attacker's alwaysCrit switches the number type to 2 only when
            // damage is positive. hurtType changes too, so the After hooks see the crit.
            if ((int)atkCtrl.CritVal > 0 || atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.alwaysCrit) > 0) {
                if (damage > 0) {
                    type = 2; //暴击
                    hurtType = 2;
                }
            }

            // The event carries the floored damage; for bosses it also carries the position.
            DmgDetail dmgDetail = new DmgDetail(atkCtrl.Owner.Uid, this.Uid, type, Mathf.Floor(damage), string.Empty);
            if (isBoss) {
                dmgDetail.Pos = transform.position;
            }
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmgDetail));

            if (atkCtrl.TakeBuffs != null) {
                for (int i = 0; i < atkCtrl.TakeBuffs.Count; ++i) {
                    // gaoyu is throttled by bGyTimes. Counts 0 and 1 are bumped and skipped, and
                    // count 2 applies the buff and resets, so it lands on every third hit that
                    // carries it. The counter lives on this hero, so hits from different attackers
                    // share it.
                    if (atkCtrl.TakeBuffs[i].id == (int)BUFF_TYPE.gaoyu) {
                        if(bGyTimes <= 1) {
                            bGyTimes++;
                            continue;
                        }
                        else {
                            buffManager.addBuff(SkillFactory.createBuff(atkCtrl.TakeBuffs[i], this, atkCtrl.Owner, damage));
                            bGyTimes = 0;
                        }
                    }else {
                        buffManager.addBuff(SkillFactory.createBuff(atkCtrl.TakeBuffs[i], this, atkCtrl.Owner, damage));
                    }
                }
            }

            if (atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.towerAtkEnemy) != 0) {
                buffManager.addBuff(SkillFactory.createBuff(new BuffParam((int)BUFF_TYPE.ridiculed, 1, -1), this, atkCtrl.Owner));
            }

            // Skill hits from an attacker with JCDPRecoveryAnger give that attacker a JCDPAddAnger
            // buff. If the attacker is a HeroController, the hit also counts toward
            // JCDPSkillAttackNum.
            if (atkCtrl.isSkill && atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.JCDPRecoveryAnger) != 0) {
                atkCtrl.Owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam((int)BUFF_TYPE.JCDPAddAnger, 1, -1), this, atkCtrl.Owner));
                HeroController myHero = atkCtrl.Owner as HeroController;
                if (myHero) {
                    myHero.JCDPSkillAttackNum++;
                }
            }

            this.addHate(atkCtrl.Owner.RUid);

            // EatBlood heals the attacker by the full damage dealt.
            if (atkCtrl.EatBlood) {
                atkCtrl.Owner.getAttrManager().addHp(damage);
            }

            // addBlackNum counts for this hero's team when the attacker has hideSkillAtk and this
            // hero is not under hero26_confusion.
            if (buffManager.getBuffEffect((int)BUFF_TYPE.hero26_confusion) == 0 &&
                atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.hideSkillAtk) != 0) {
                SingtonMgr.gameManager.addBlackNum((int)teamId);
            }

            if (buffManager.getBuffEffect((int)BUFF_TYPE.animaBlockAtkHurtEnemy)!=0) {
                atkCtrl.Owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam((int)BUFF_TYPE.disassembled, 1, BaseData.SubBuffBaseMap[112][111202].Time), atkCtrl.Owner, this));
            }
        }

        // Medal extra damage is tried only for non-skill hits and is subtracted with no attacker
        // uid. It runs even under buttleSubHp, and its subHp result replaces ahp, so the death
        // check sees HP after both subtractions.
        float epa = 0;

        // 神器的额外伤害
        if (null != atkCtrl.Owner.getSkillManager() && !atkCtrl.isSkill) {
            epa = atkCtrl.Owner.getSkillManager().tryUseMedalSkill((int)MEDAL_SKILL_TYPE.buttle_attack);
        }
        if (epa > 0) {
            ahp = this.getAttrManager().subHp(epa, string.Empty);
            SingtonMgr.gameData.updateDamageInfo(atkCtrl.Owner.Uid, this.uid, epa);
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, new DmgDetail(atkCtrl.Owner.Uid, this.uid, (int)ENormalType.NORMAL, epa, string.Empty)));
        }

        // 神器的反伤
        if (null != atkCtrl.Owner.getSkillManager()) {
            // The rebound medal skill receives this hero. diveCD also trims the attacker's skill
            // cooldowns on every hit.
            atkCtrl.Owner.getSkillManager().tryUseMedalSkill((int)MEDAL_SKILL_TYPE.reboundAttack, this);

            if (atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.diveCD) != 0) {
                atkCtrl.Owner.getSkillManager().subSkillCD(1, 0.5f);
            }
        }

        this.getSkillManager().tryUseMedalSkill((int)MEDAL_SKILL_TYPE.dizzinessAtkMe, atkCtrl.Owner);

        // Skill hits heal the attacker. Hero 67 heals by ZhaoYunAddBloodPer of the damage. The
        // per-buff tables then add percentage heals when damage is positive and flat heals
        // regardless. Both tables are skipped for hero 53's Dao, Sld, DiLei and TuiSan attacks.
        if (atkCtrl.isSkill) {
            if ((int)atkCtrl.Owner.HeroId == 67) {
                atkCtrl.Owner.getAttrManager().addHp(damage * atkCtrl.Owner.ZhaoYunAddBloodPer);
            }
            if ((int)atkCtrl.Owner.HeroId == 53 && (atkCtrl.AttackType == EAttackType.Dao || atkCtrl.AttackType == EAttackType.Sld ||
                atkCtrl.AttackType == EAttackType.DiLei || atkCtrl.AttackType == EAttackType.TuiSan)) {
            } else {
                if (damage > 0) {
                    foreach(var type in CommonSkillFactory.AddBloodPerBySkillAtkBuffTypeTb) {
                        if (atkCtrl.Owner.getBuffManager().getBuffEffect(type) != 0) {
                            atkCtrl.Owner.getAttrManager().addHp(damage * atkCtrl.Owner.getBuffManager().getBuffEffect(type));
                        }
                    }
                }
                foreach(var type in CommonSkillFactory.AddBloodNumBySkillAtkBuffTypeTb) {
                    if (atkCtrl.Owner.getBuffManager().getBuffEffect(type) != 0) {
                        atkCtrl.Owner.getAttrManager().addHp(atkCtrl.Owner.getBuffManager().getBuffEffect(type));
                    }
                }
            }
        }
        else {
            // On non-skill hits, hero 46 calls LXSNormalAtkEnemy; any other attacker with
            // bFriendLinkWithLXS applies FriendLinkBloodSub instead.
            if ((int)atkCtrl.Owner.HeroId == 46) {
                HeroController myHero = atkCtrl.Owner as HeroController;
                if (myHero) {
                    myHero.LXSNormalAtkEnemy(this);
                }
            }
            else if (atkCtrl.Owner.bFriendLinkWithLXS) {
                buffManager.addBuff(SkillFactory.createBuff(new BuffParam((int)BUFF_TYPE.FriendLinkBloodSub, 15, 1), this, atkCtrl.Owner));
            }

            // Hero 48 gains a shield charge per non-skill hit; the victim-side rule for 48 spends
            // a charge to block one normal hit.
            if ((int)atkCtrl.Owner.HeroId == 48) {
                var myHero = atkCtrl.Owner as HeroController;
                if (myHero) {
                    myHero.addTSShield();
                }
                buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(112202,
                    (float)BaseData.SubBuffBaseMap[122][112202].Effect / 100, BaseData.SubBuffBaseMap[122][112202].Time, 1), this, atkCtrl.Owner));
            } else if ((int)atkCtrl.Owner.HeroId == 49) {
                atkCtrl.Owner.buffManager.addBuff(XHDDJSkillFactory.createXHDDJBeSkillBuff1(new BuffParam(), this, atkCtrl.Owner));
                // Counts this attacker's non-skill hits. On the fifth, the second buff goes on the
                // attacker and the count restarts at zero.
                atkCtrl.Owner.XHDDJAtkTargetCnt++;
                if (atkCtrl.Owner.XHDDJAtkTargetCnt==5) {
                    atkCtrl.Owner.getBuffManager().addBuff(XHDDJSkillFactory.createXHDDJBeSkillBuff2(new BuffParam(), atkCtrl.Owner, atkCtrl.Owner));
                    atkCtrl.Owner.XHDDJAtkTargetCnt = 0;
                }
            }
            // 普通攻击吸血
            if ((int)atkCtrl.Owner.HeroId == 53 && (atkCtrl.AttackType == EAttackType.Dao || atkCtrl.AttackType == EAttackType.Sld ||
                atkCtrl.AttackType == EAttackType.DiLei || atkCtrl.AttackType == EAttackType.TuiSan)) {
            }
            else {
                // Same split as the skill healing above, but read from the NormalAtk tables.
                if (damage > 0) {
                    foreach (var type in CommonSkillFactory.AddBloodPerByNormalAtkBuffTypeTb) {
                        if (atkCtrl.Owner.getBuffManager().getBuffEffect(type) != 0) {
                            atkCtrl.Owner.getAttrManager().addHp(damage * atkCtrl.Owner.getBuffManager().getBuffEffect(type));
                        }
                    }
                }
                foreach (var type in CommonSkillFactory.AddBloodNumByNormalAtkBuffTypeTb) {
                    if (atkCtrl.Owner.getBuffManager().getBuffEffect(type) != 0) {
                        atkCtrl.Owner.getAttrManager().addHp(atkCtrl.Owner.getBuffManager().getBuffEffect(type));
                    }
                }
            }
        }

        if ((int)atkCtrl.Owner.HeroId == 78) {
            var bb = atkCtrl.Owner.buffManager.getBuffBase((int)BUFF_TYPE.huaMulanFalconAtkComeup);
            if (bb != null) {
                // num is the current total divided by the per-stack amount. Below the cap from
                // 118402, the buff is re-added with one more stack: a per-stack of 0.05 and a
                // current 0.10 give num 2 and a new total of 0.15. Without the buff, one stack is
                // added.
                float num = bb.Effect / ((float)BaseData.SubBuffBaseMap[184][118401].Effect / 100);
                if(num < BaseData.SubBuffBaseMap[184][118402].Effect) {
                    atkCtrl.Owner.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(
                        (int)BUFF_TYPE.huaMulanFalconAtkComeup, (num+1)* (float)BaseData.SubBuffBaseMap[184][118401].Effect / 100, BaseData.SubBuffBaseMap[184][118401].Time), atkCtrl.Owner, atkCtrl.Owner));
                }
            } else {
                atkCtrl.Owner.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(
                    (int)BUFF_TYPE.huaMulanFalconAtkComeup, (float)BaseData.SubBuffBaseMap[184][118401].Effect / 100, BaseData.SubBuffBaseMap[184][118401].Time), atkCtrl.Owner, atkCtrl.Owner));
            }
            if (he) {
                he.setHuaMulanFalconTarget(this);
            }
        }
        // The After hooks get the final damage and the crit-adjusted hurtType, and they run
        // whether or not the hero is about to die.
        GetHurtAfterSubHpByBeAttacker(atkCtrl, damage, hurtType);// 英杰.
        atkCtrl.Owner.GetHurtAfterSubHpByAttacker(atkCtrl, this, damage, hurtType);// 英杰.

        // Each early return in this block leaves the hero alive and skips the kill bookkeeping and
        // the trailing waKuang calls.
        if (ahp <= 0 && this.alive) {
            // With a copy and copyGetCoolSkill, a roll of 0 to 50 (51 of 100 values) restores full
            // HP, moves this hero to the copy's position and destroys the copy.
            if (null != copyHero && buffManager.getBuffEffect((int)BUFF_TYPE.copyGetCoolSkill) != 0) {
                UnityEngine.Random.seed = AppDelegate.curFrame;
                int rikishiRetsuden = UnityEngine.Random.Range(0, 100);
                if (rikishiRetsuden <= 50) {
                    this.getAttrManager().addHpPer(100);
                    HeroBase copyHeroController = copyHero.GetComponent<HeroBase>();
                    mBody.Pos = copyHeroController.MBody.Pos;
                    transform.position = copyHeroController.MBody.Pos;

                    copyHeroController.MBody.Active = false;
                    Destroy(copyHero);
                    copyHero = null;
                    copyHeroTimeDown = 0;
                    return;
                }
            }

            // Hero 56 revives once per passive cooldown. It needs the be-buff and a PassiveSkillCd
            // of zero or less; it then gains the void control and damage buff, sets the cooldown
            // to 8 and adds back its pre-hit HP.
            if ((int)heroId == 56) {
                var bb = buffManager.getBeBuffBase((int)BUFF_TYPE.hero56_be_deadAndRevive);
                if (bb != null && skillManager.PassiveSkillCd <= 0) {
                    buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(
                        (int)BUFF_TYPE.hero56_skill0, 1, BaseData.SubBuffBaseMap[138][105653].Time), this, this));
                    skillManager.PassiveSkillCd = 8;
                    getAttrManager().addHp(hp);
                    createAngelVoidDeadEffect();
                    return;
                }
            }

            // A false return from the victim's death hook cancels the death.
            if (!GetHurtAfterDeadByBeAttacker(atkCtrl, damage, hurtType)) {
                return;
            }

            //显示headface
            int bubbleId = 100;
            // A bubble id of 100 means no defeat effect. Any other id from the attacker's battle
            // user spawns DefeatEffect{id} on this hero at scale 2.
            BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(atkCtrl.Owner.Uid);
            if (battleUserVo != null) {
                bubbleId = battleUserVo.getBattleBubbleId((int)FRAME_TYPE.FRAME_WIN);
            }

            if (bubbleId != 100) {
                string url = string.Format("DefeatEffect{0}", bubbleId);

                Debug.Log(string.Format("击败特效:{0},{1},{2}", bubbleId, atkCtrl.Owner.Uid, atkCtrl.Owner.HeroId));

                var effectGo = SingtonMgr.effectFactory.createEffect(url);
                if (effectGo) {
                    effectGo.layer = 0;
                    effectGo.transform.parent = this.transform;
                    effectGo.transform.localPosition = new Vector3(0, 0, 0);
                    effectGo.transform.localScale = new Vector2(2, 2);

                    var spriteRenderer = effectGo.GetComponent<SpriteRenderer>();
                    if (spriteRenderer) {
                        effectGo.GetComponent<SpriteRenderer>().sortingLayerName = "Effect";
                        effectGo.GetComponent<SpriteRenderer>().sortingOrder = 0;
                    }

                    Animator animator = effectGo.GetComponent<Animator>();
                    if (animator) {
                        AnimationClip[] clips = animator.runtimeAnimatorController.animationClips;
                        // An event at the end of the first clip calls DestroyGameObject, so the
                        // effect removes itself when its animation finishes.
                        AnimationEvent endEvent = new AnimationEvent();
                        endEvent.functionName = "DestroyGameObject";
                        endEvent.time = clips[0].length;
                        clips[0].AddEvent(endEvent);
                        animator.Rebind();
                    }
                }
            }

            this.dead();

            // Copies give no kill credit. For real heroes, the attacker's streak count rises and
            // its reset timer is set to 15 seconds.
            if (!this.isCopy) {
                if ((int)heroId == 80) {
                    var ZhouYu = this as ZhouYuHero;
                    if (ZhouYu) {
                        ZhouYu.ZhouYuKillInfo = new KillInfo(atkCtrl.Owner.RUid, RUid);
                    }
                }
                SingtonMgr.gameData.updateKillInfo(atkCtrl.Owner.RUid, this.RUid, this.hateUids, atkCtrl.AttackType);
                atkCtrl.Owner.lxKillNum++;
                atkCtrl.Owner.resetKillNumTime = 15f; //连杀15s内总计2次击败，三次击败...
                SingtonMgr.gameData.updateLxKillInfo(atkCtrl.Owner.RUid, atkCtrl.Owner.lxKillNum);
            }

            // diveCD clears the attacker's normal-attack cooldown and heals it by 8 times the sum
            // of the victim's three damage stats: 100, 50 and 0 heal 1200.
            if (atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.diveCD) != 0 && null != atkCtrl.Owner.getSkillManager()) {
                atkCtrl.Owner.getSkillManager().clearSkillCD((int)SKILL_TYPE.NORMAL);
                atkCtrl.Owner.getAttrManager().addHp(((int)getAttrManager().Damage + (int)getAttrManager().AdDamage +
                    (int)getAttrManager().ApDamage) * 8);
            }

            if (atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.hideSkillKillClearColdCD) != 0) {
                atkCtrl.Owner.onKillEnemy();
            }

            if (atkCtrl.Owner.buffManager.getBuffEffect((int)BUFF_TYPE.towerIncreaseSkillLv) != 0) {
                atkCtrl.Owner.getBuffManager().addBuffTimeByType((int)BUFF_TYPE.towerIncreaseSkillLv, 1);
            }
            // In SPECIAL_TASK, each monster kill adds 1 to task counter 2 for hero ids below 10,
            // and to counter 4 otherwise.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK && isMonster) {
                SingtonMgr.gameManager.addTaskNum((int)this.heroId < 10 ? 2 : 4, 1);
            }
            // Each kill raises ZhaoYunAddBloodPer by the 115702 percent, capped at the 115703
            // percent.
            if ((int)atkCtrl.Owner.HeroId == 67) {
                atkCtrl.Owner.ZhaoYunAddBloodPer += (float)BaseData.SubBuffBaseMap[157][115702].Effect / 100;
                atkCtrl.Owner.ZhaoYunAddBloodPer = Math.Min((float)BaseData.SubBuffBaseMap[157][115703].Effect / 100, atkCtrl.Owner.ZhaoYunAddBloodPer);
            }
            else if ((int)atkCtrl.Owner.HeroId == 80) {
                // Hero 80 gains the attack buff and a percent heal only while it lacks buff
                // 118801.
                if(atkCtrl.Owner.getBuffManager().getBuffBase(118801) == null) {
                    atkCtrl.Owner.buffManager.addBuff(CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(
                        118802, (float)BaseData.SubBuffBaseMap[188][118802].Effect / 100, BaseData.SubBuffBaseMap[188][118802].Time), atkCtrl.Owner, atkCtrl.Owner));
                    atkCtrl.Owner.getAttrManager().addHpPer((float)BaseData.SubBuffBaseMap[188][118803].Effect);
                }
            }
        }

        // waKuang heroes call the mode-specific hook after every hit that gets this far, whether
        // they died or not.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK && waKuang) {
            onWakuangHurt();
        }
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && waKuang) {
            onJiGuanHurt();
        }
    }

    /// <summary>
    /// Tower version of the hit. It has no buff interruption, no hero-id rules, no lifesteal, no
    /// medal extra damage and no attacker hooks. Damage is PerDamage of MaxHp or calDamage from the
    /// tower's towerAttr, and only the victim hook can adjust it.
    /// </summary>
    public void getTowerHurt(AttackController atkCtrl) {
        if (!this.ifCanBeAttack()) {
            return;
        }

        this.noDamageTime = 0f;

        float ahp = 0;
        float damage = 0;

        if ((float)atkCtrl.PerDamage != 0f) {
            damage = (float)atkCtrl.PerDamage * (float)this.attrManager.MaxHp;
        }
        else {
            damage = BattleCal.calDamage(atkCtrl.OwnerTower.towerAttr, this.attrManager, atkCtrl);
        }

        if (buffManager.getBuffEffect((int)BUFF_TYPE.invincible) != 0 || buffManager.getBuffEffect((int)BUFF_TYPE.blockAllDamage) != 0) {
            damage = 0;
        }

        // The result of this hook becomes the tower damage, so hero passives can change it.
        damage = GetHurtBeforeSubHpByBeAttacker(atkCtrl, damage, 1);// 英杰.

        if (buffManager.getBuffEffect((int)BUFF_TYPE.buttleSubHp) != 0) {
            ahp = this.attrManager.addHp(damage);
        }
        else {
            if (damage > (float)attrManager.MaxHp * 0.5f) {
                float decomposition = skillManager.tryUseMedalSkill((int)MEDAL_SKILL_TYPE.decomposition);
                if (decomposition > 0) {
                    damage = 0;
                }
            }

            // The tower has no uid, so subHp and updateDamageInfo receive an empty string.
            ahp = attrManager.subHp(damage, string.Empty);
            SingtonMgr.gameData.updateDamageInfo(string.Empty, this.uid, damage);
            SingtonMgr.gameManager.battleReport.addReport(this.uid, "GetTowerHurt : damage:" + damage + " TowerId:" + atkCtrl.OwnerTower.Id);

            // Unlike getHurt, bosses still play the hit animation here and noColorChange is not
            // checked.
            this.SetAnimation(animas["hitAni"], false, 2);
            skeletonAnimation.Skeleton.SetColor(UnityEngine.Color.red);
            Invoke("recoveColor", 0.2f);

            int type = (int)ENormalType.NORMAL;
            if ((int)atkCtrl.CritVal > 0 && damage > 0) {
                type = 2; //暴击
            }

            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, new DmgDetail(string.Empty, this.uid, type, damage, string.Empty)));

            // Every carried buff applies with a null source and without the gaoyu throttling used
            // in getHurt.
            if (atkCtrl.TakeBuffs != null) {
                for (int i = 0; i < atkCtrl.TakeBuffs.Count; ++i) {
                    buffManager.addBuff(SkillFactory.createBuff(atkCtrl.TakeBuffs[i], this, null, damage));
                }
            }
        }

        // Unlike getHurt, there is no alive check, no hero 56 revive and no death hook; only the
        // copy revive with the same 51-in-100 chance.
        if (ahp <= 0) {
            if (null != this.copyHero && buffManager.getBuffEffect((int)BUFF_TYPE.copyGetCoolSkill) != 0) {
                UnityEngine.Random.seed = AppDelegate.curFrame;
                int rikishiRetsuden = UnityEngine.Random.Range(0, 100);
                if (rikishiRetsuden <= 50) {
                    attrManager.addHpPer(100);
                    HeroController copyHeroController = copyHero.GetComponent<HeroController>();
                    mBody.Pos = copyHeroController.mBody.Pos;
                    transform.position = copyHeroController.mBody.Pos;

                    copyHeroController.mBody.Active = false;
                    UnityEngine.Object.Destroy(copyHero);
                    copyHero = null;
                    this.copyHeroTimeDown = 0;
                    return;
                }
            }

            this.dead();

            // The killer id is tower_1_ plus the tower type for a tower on MyTeamId's team, and
            // tower_2_ plus the type otherwise.
            var uid = string.Format("tower_{0}_{1}", atkCtrl.OwnerTower.TeamId == (int)SingtonMgr.gameManager.MyTeamId ? 1 : 2, atkCtrl.OwnerTower.towerType);
            if (!this.isCopy) {
                SingtonMgr.gameData.updateKillInfo(uid, this.RUid, this.hateUids, atkCtrl.AttackType);
            }
        }
    }
}
