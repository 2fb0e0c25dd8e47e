/*
 * Keeps a list of devil controllers and updates them every frame after its own update. It also
 * hooks three steps of the base damage pipeline. Damage rises against a target that hosts one of
 * this hero's own devils. A non-skill hit of hurt type 2 puts a devil on the target. A fatal hit
 * while at least one devil exists is turned into survival: one devil's host buff ends, health is
 * restored and a control buff is applied. The three bigMirror lists are cleared and filled by the
 * second skill stage in DaJikillFactory.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class DaJiHero : HeroController
{
    /// <summary>
    /// Index 0 is the devil whose host buff type 119099 is ended, both when the cap is reached and
    /// when death is averted.
    /// </summary>
    public List<DaJiDevilController> ownDevilArr = new List<DaJiDevilController>();
    public ObscuredInt nDajiNormalAtkAddCnt = 0;
    /// <summary>
    /// Uids of enemy heroes already struck by the current big mirror, so a hero overlapping several
    /// of its shapes takes the hit once per cast.
    /// </summary>
    public List<string> bigMirrorHadAtkUidArr = new List<string>();
    public List<int> bigMirrorHadAtkOreIdArr = new List<int>();
    public List<int> bigMirrorHadAtkTowerIdArr = new List<int>();

    public override void mUpdate(float deltTime)
    {
        base.mUpdate(deltTime);
        for(int i = 0; i < ownDevilArr.Count; ++i)
        {
            ownDevilArr[i].mUpdate(deltTime);
        }
    }

    public override float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType = 1)
    {
        var dmg = base.GetHurtBeforeSubHpByAttacker(atkCtrl, beAttacker, damage, hurtType);
        // The multiplier applies only when the target's devil is owned by the attacker's uid; e.g.
        // an Effect of 30 gives 1 + 30/100 = 1.3 times damage.
        if(beAttacker.attachDevilController != null && beAttacker.attachDevilController.Owner != null && beAttacker.attachDevilController.Owner.Uid == atkCtrl.Owner.Uid)
        {
            dmg *= 1f + (float)BaseData.SubBuffBaseMap[190][119002].Effect / 100f;
        }
        return dmg;
    }

    public override bool GetHurtAfterDeadByBeAttacker(AttackController atkCtrl, float damage, int hurtType)
    {
        // A true result from base is treated as a fatal hit. With a devil present, returning false
        // cancels the death after the devil buff, health percent and buff 119004 are applied.
        if(base.GetHurtAfterDeadByBeAttacker(atkCtrl, damage, hurtType))
        {
            if (ownDevilArr.Count > 0)
            {
                ownDevilArr[0].AttachHero.buffManager.endBuffByType(119099);
                attrManager.addHpPer(BaseData.SubBuffBaseMap[190][119003].Effect);
                buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(119004, 1, BaseData.SubBuffBaseMap[190][119004].Time), this, this));
                GameObject eff = SingtonMgr.effectFactory.createEffect(string.Format("Effect_deadEx_daji{0}", SkinId));
                eff.transform.parent = rotateNode;
                eff.transform.localPosition = new Vector3(0, 0, 0);
                return false;
            }
            return true;
        }
        return false;
    }

    public override void GetHurtAfterSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType)
    {
        base.GetHurtAfterSubHpByAttacker(atkCtrl, beAttacker, damage, hurtType);
        // Skill hits do not pass here; the first skill stage calls createDaJiDeveil directly from
        // its own contact handler.
        if(!atkCtrl.isSkill && hurtType == 2)
        {
            createDaJiDeveil(beAttacker);
        }
    }

    public void createDaJiDeveil(HeroBase target)
    {
        if (target && target.Alive)
        {
            // When the devil count equals the cap from buff data, the host buff of the devil at
            // index 0 is ended before the new devil buff is added.
            if (ownDevilArr.Count == (float)BaseData.SubBuffBaseMap[190][119001].Effect)
            {
                ownDevilArr[0].AttachHero.buffManager.endBuffByType(119099);
            }
            // The devil is buff 119099 on the target, sourced from this hero, lasting the time of
            // sub-buff 118904.
            target.buffManager.addBuff(CommonSkillFactory.createCommonBadSummonedBuff(new BuffParam(119099, 1, BaseData.SubBuffBaseMap[189][118904].Time), target, this));            
        }
    }

    public DaJiHero():base()
    {

    }
}
