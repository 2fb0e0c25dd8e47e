/*
 * Builds the buffs for a compass-and-needle skill, an infection and a passive aura.
 * createSHDSSkillBuff is the entry point: the hero's UseSkillStep counts casts. The first cast
 * opens the compass buff (type 113301), and later casts fire needle buffs while
 * HeroController.bSHDSCanUseSkill allows it. The needle aims using how long the compass has run,
 * and fires only while Effect_compass_SHDS is set. The compass sets that field, and its endFunc
 * clears it and puts UseSkillStep back to 0.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
public class SHDSSkillFactory {
    /// <summary>
    /// Returns an empty BuffBase when there is nothing to apply: when the step is above 6, when the
    /// gate flag is false, or after the first cast for a hero that is not a HeroController.
    /// </summary>
    public static BuffBase createSHDSSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero,float val = 0.0f) {
        HeroController hc_ = toHero as HeroController;
        BuffBase buff = new BuffBase();
        if (toHero.UseSkillStep == 0) {
            toHero.UseSkillStep++;
            toHero.getSkillManager().resetSkillTime(false, 1);
            buff = createSHDSSkillCompassBuff(buffParam, toHero, fromHero, val);
            if (hc_) {
                hc_.bSHDSCanUseSkill = true;
            }
        } else if (hc_) {
            if (hc_.bSHDSCanUseSkill) {
                toHero.UseSkillStep++;
                // Casts 2 to 6 each fire one needle, so casts fire at most five needles. Cast 6
                // closes the compass instead of resetting the skill timer.
                if (toHero.UseSkillStep <= 6) {
                    if (toHero.UseSkillStep == 6) {
                        toHero.buffManager.endBuffByType(113301);
                    } else {
                        toHero.getSkillManager().resetSkillTime(false, 1);
                    }
                    buff = createSHDSSkillNeedleBuff(buffParam, toHero, fromHero, val);
                    // The gate stays closed for 0.1 seconds. A cast in that window only resets the
                    // skill timer and does not advance the step.
                    hc_.bSHDSCanUseSkill = false;
                    GameUtil.callFuncAfterDelayTimeInnerBattle(0.1f, () => { hc_.bSHDSCanUseSkill = true; });
                }
            } else {
                toHero.getSkillManager().resetSkillTime(false, 1);
            }
        }
        return buff;
    }

    public static BuffBase createSHDSSkillCompassBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero,float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 113301;
        buff.Time = BaseData.SubBuffBaseMap[133][113301].Time;
        buff.Effect = 1;
        string resName = "Effect_compass_SHDS146";
        if (148 == toHero.SkinId) {
            resName = "Effect_compass_SHDS148";
        }
        else if (191 == toHero.SkinId) {
            resName = "Effect_compass_SHDS191";
        }
        GameObject compassBg = SingtonMgr.effectFactory.createEffect(resName);
        compassBg.gameObject.transform.parent = toHero.rotateNode.transform;
        compassBg.gameObject.transform.localPosition = new Vector3(1.0f, 0.0f);
        compassBg.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Stores the needle child of the compass effect on the hero. createSHDSSkillNeedleBuff
        // fires only while this field is non-null.
        toHero.Effect_compass_SHDS = Utils.FindChild(compassBg.transform, "Effect_neddle_SHDS").gameObject;
        buff.endFunc = delegate
        {
            // If the compass expires with the step still at 1, no needle was cast, so one is fired
            // automatically before cleanup.
            if(1 == toHero.UseSkillStep) {
                toHero.buffManager.addBuff(createSHDSSkillNeedleBuff(buffParam, toHero, fromHero, val));
            }
            toHero.UseSkillStep = 0;
            PoolManager.Instance.RecoveryObj(compassBg, null);
            toHero.Effect_compass_SHDS = null;
            toHero.getSkillManager().resetSkillTime(true, 1);
            return true;
        };
        return buff;
    }

    public static BuffBase createSHDSSkillNeedleBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero,float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 113398;
        buff.Time = 0.1f;
        buff.Effect = 1;
        if (null != toHero.Effect_compass_SHDS) {
            float dir = 0.0f;
            BuffBase fatherBuff = toHero.buffManager.getBuffBase(113301);
            if (null != fatherBuff) {
                // Elapsed compass time is the configured duration minus the time left, and it
                // drives a sweep: 0 to 45 degrees in the first second, down to -45 by second 3, up
                // to 45 by second 5, down to 0 by second 6. Example: elapsed 2.5 gives 45 - 45*1.5
                // = -22.5, floored to -23. Any other elapsed time, or no compass buff, leaves the
                // angle at 0.
                float curTime_ = BaseData.SubBuffBaseMap[133][113301].Time - (float)fatherBuff.Time;
                if (curTime_ >= 0 && curTime_ < 1) {
                    dir = 45.0f * curTime_;
                } else if (curTime_ >= 1 && curTime_ < 3) {
                    dir = 45.0f - 45.0f * (curTime_ - 1);
                } else if (curTime_ >= 3 && curTime_ < 5) {
                    dir = -45.0f + 45.0f * (curTime_ - 3);
                } else if (curTime_ >= 5 && curTime_ <= 6) {
                    dir = 45.0f - 45.0f * (curTime_ - 5);
                }
            }
            dir = Mathf.Floor(dir);
            HeroController hc_ = toHero as HeroController;
            if (hc_) {
                hc_.createSHDSPoisonNeedle(dir);
            }
        }
        return buff;
    }

    public static BuffBase createSHDSInfectBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero,float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 113399;
        buff.Time = 5.0f;
        buff.startFunc = delegate {
            HeroController hc_ = toHero as HeroController;
            if (hc_) {
                hc_.createSHDSInfect(fromHero as HeroController);
            }
            return true;
        };
        return buff;
    }
    public static BuffBase createSHDSBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 113401;
        buff.EffectTime = 1.0f;
        buff.DelayTime = 0.4f;

        List<HeroBase> allBadHeroArr = new List<HeroBase>();
        // The enemy list is fetched once when the buff starts and is reused on every effect tick.
        buff.startFunc = delegate {
            allBadHeroArr = SingtonMgr.gameManager.getAllBadHeroArr(fromHero);
            return true;
        };
        buff.effectFunc = delegate {
            for (int i = 0; i < allBadHeroArr.Count; i++) {
                // Minimap markers from the previous tick are cleared first, so only enemies still
                // at or below the HP threshold stay shown.
                allBadHeroArr[i].buffManager.endBuffByType(113401);
            }
            int maxCount = 0;
            float hpPer = 0.0f;
            for (int i = 0; i < allBadHeroArr.Count; i++) {
                hpPer = allBadHeroArr[i].getAttrManager().getHpPercent();
                if (hpPer <= BaseData.SubBuffBaseMap[134][113401].Effect) {
                    allBadHeroArr[i].buffManager.addBuff(CommonSkillFactory.createCommonShowViewMinimapBuff(new BuffParam(113401, 1.0f, 2.0f), allBadHeroArr[i], toHero, 0));
                }
                // Each enemy adds its missing HP percent divided by the step value, truncated.
                // With a step of 10, enemies at 75% and 40% HP give 2 + 6 = 8.
                maxCount += (int)((100 - hpPer) / BaseData.SubBuffBaseMap[134][113402].Effect);
            }
            // Both bonuses are the count times a per-stack value, capped by entry 113405. For
            // example, 8 stacks at 2 each gives 16, which is applied as 0.16.
            float additiveVal = Mathf.Min(BaseData.SubBuffBaseMap[134][113405].Effect, maxCount * BaseData.SubBuffBaseMap[134][113403].Effect);
            float speedVal = Mathf.Min(BaseData.SubBuffBaseMap[134][113405].Effect, maxCount * BaseData.SubBuffBaseMap[134][113404].Effect);
            fromHero.buffManager.endBuffByType(113403);
            fromHero.buffManager.endBuffByType(113404);
            if (additiveVal > 0) {
                fromHero.buffManager.addBuff(CommonSkillFactory.createCommonAddAttackSpeedBuff(new BuffParam(113403, additiveVal / 100.0f, 1), toHero, fromHero));
            }
            if (speedVal > 0) {
                fromHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(113404, speedVal / 100.0f, 1), toHero, fromHero));
            }
            return true;
        };
        return buff;
    }
}
