/*
 * Adds a stacked skill-energy mechanic and damage modifiers to a hero controller. Successful basic
 * attacks add energy points only while skill 1 is off cooldown and not mid-use, and each point
 * lights a normal indicator. useSkill refuses to cast with no energy. CheckLiBaiUseAllSkillEnergy
 * spends one step per cast, darkening an indicator, and after the last step puts skill 1 on
 * cooldown, lengthened for each extra step, and resets the energy. Death also resets the
 * indicators and counters.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class LiBaiHero : HeroController
{
    public ObscuredInt LiBaiSkillStepNum;
    public ObscuredBool BLiBaiUnderUseSkill;
    public ObscuredBool BLiBaiCheckOutArea = true;
    public List<GameObject> EnergyNormalArr = new List<GameObject>();
    public List<GameObject> EnergyDarkArr = new List<GameObject>();

    public override bool useSkill(int id)
    {
        // With no energy the cast is refused and a HeroState message event is dispatched in its
        // place.
        if(LiBaiSkillStepNum <= 0)
        {
            DmgDetail dmg = new DmgDetail((string)uid, string.Empty, eDmgType.Cure, 0, "技能未冷却时普攻获得诗意");
            dmg.Pos = transform.position;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmg));
            return false;
        }
        return base.useSkill(id);
    }

    public override void dead(int dir = 0)
    {
        ResetLiBaiEnergy();
        base.dead(dir);
    }

    public override bool fireDeg(float angle, int crit = 0)
    {
        if(base.fireDeg(angle, crit))
        {
            // Energy is added only when the base attack actually fired, and the amount comes from
            // table entry 119201.
            AddLiBaiEnergy((int)BaseData.SubBuffBaseMap[192][119201].Effect);
            return true;
        }
        return false;
    }
    
    public override void checkInMap()
    {
        // BLiBaiCheckOutArea can switch off the out-of-map check; otherwise the hero is moved to
        // its revive position and the physics body is synced.
        if(BLiBaiCheckOutArea && checkIsOutMap())
        {
            Map map = GameObject.Find("foreGround").GetComponent<Map>();
            Vector3 vec = map.getRevivePos(revivePos);
            transform.position = vec;
            updateBodyPos();
        }
    }

    public override float GetHurtBeforeSubHpByBeAttacker(AttackController atkCtrl, float damage, int hurtType = 1)
    {
        float hurtValue = base.GetHurtBeforeSubHpByBeAttacker(atkCtrl, damage, hurtType);
        if(atkCtrl.Owner != null && atkCtrl.Owner.getAttrManager().HeroType == (int)Hero.TYPE.MAGE)
        {
            // Damage from mage attackers is scaled by 1 + Effect/100; an Effect of 20 gives ×1.2.
            hurtValue *= 1 + (float)BaseData.SubBuffBaseMap[192][119205].Effect / 100;
        }
        return hurtValue;
    }

    public override float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType = 1)
    {
        float hurtValue = base.GetHurtBeforeSubHpByAttacker(atkCtrl, beAttacker, damage, hurtType);
        if(!atkCtrl.isSkill)
        {
            // Each non-skill hit applies buff 119204 to the victim, with strength Effect/100 and
            // duration taken from the table.
            beAttacker.buffManager.addBuff(CommonSkillFactory.createCommonAttackComedownPerBuffTypeTb(new BuffParam(119204, (float)BaseData.SubBuffBaseMap[192][119204].Effect / 100, (float)BaseData.SubBuffBaseMap[192][119204].Time, 0, null), beAttacker, this));
        }
        return hurtValue;
    }

    public void UpdateLiBaiEnergyState(int index, int state)
    {
        // index is 1-based; both indicators are hidden before one of them is shown.
        EnergyNormalArr[index - 1].SetActive(false);
        EnergyDarkArr[index - 1].SetActive(false);
        if (state == 0)
        {
            EnergyNormalArr[index - 1].SetActive(true);
        }
        else
        {
            EnergyDarkArr[index - 1].SetActive(true);
        }
    }

    public void ResetLiBaiEnergy()
    {
        for (int i = 0; i < EnergyNormalArr.Count; i++)
        {
            EnergyNormalArr[i].SetActive(false);
        }
        for (int i = 0; i < EnergyDarkArr.Count; i++)
        {
            EnergyDarkArr[i].SetActive(false);
        }
        LiBaiSkillStepNum = 0;
        BLiBaiUnderUseSkill = false;
        useSkillStep = 0;
    }

    public void AddLiBaiEnergy(int num)
    {
        if (!BLiBaiUnderUseSkill && skillManager.GetSkillCD(1) <= 0)
        {
            int prevEnergyNum = LiBaiSkillStepNum;
            // The total is capped at NUM and only the newly added indices are lit; going from 1
            // with num 2 lights indices 2 and 3.
            LiBaiSkillStepNum = Math.Min(LiBaiSkillStepNum + num, (int)Hero.LIBAISKILLSTEP.NUM);
            if (LiBaiSkillStepNum > prevEnergyNum)
            {
                for (int tmpIndex = prevEnergyNum + 1; tmpIndex <= LiBaiSkillStepNum; tmpIndex++)
                {
                    UpdateLiBaiEnergyState(tmpIndex, (int)Hero.LIBAISKILLSTATE.NORMAL);
                }
            }
        }
    }

    public void CheckLiBaiUseAllSkillEnergy()
    {
        // With 3 steps, casts 1 and 2 darken indicators 1 and 2 and keep skill 1 castable. Cast 3
        // starts the cooldown plus 2 × the table Time and resets the energy.
        useSkillStep++;
        if (useSkillStep < LiBaiSkillStepNum)
        {
            BLiBaiUnderUseSkill = true;
            skillManager.resetSkillTime(false, 1);
            UpdateLiBaiEnergyState(useSkillStep, (int)Hero.LIBAISKILLSTATE.DARK);
        }
        else
        {
            useSkillStep = 0;
            skillManager.resetSkillTime(true, 1);
            ObscuredFloat val = skillManager.GetSkillCD(1);
            val += (LiBaiSkillStepNum - 1) * (float)BaseData.SubBuffBaseMap[191][119109].Time;
            skillManager.setSkillCD(1, val);
            ResetLiBaiEnergy();
        }
    }
}
