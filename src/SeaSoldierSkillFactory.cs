/*
 * Builds a delayed skill buff. On creation it gives the hero a void-control-and-damage buff, plays
 * wind-up animations and effects, and blocks attacking. After the delay, startFunc plays the
 * release animation and spawns the shark, and endFunc turns attacking back on.
 */
using UnityEngine;
using ProtoBuf;
class SeaSoldierSkillFactory {
    public static BuffBase creataSeasoldierSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 116499;
        buff.Effect = 1;
        buff.Time = 0;
        // The delay and the self-applied 116405 buff use the same config time.
        buff.DelayTime = BaseData.SubBuffBaseMap[164][116405].Time;
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(116405, 1.0f,BaseData.SubBuffBaseMap[164][116405].Time), toHero, toHero));

        string resName = "effect_skill_SeaSolier190";
        if(193 == toHero.SkinId) {
            resName = "effect_skill_SeaSolier193";
        } else if(207 == toHero.SkinId) {
            resName = "effect_skill_SeaSolier207";
        }
        GameObject skillEffectObj = SingtonMgr.effectFactory.createEffect(resName);
        skillEffectObj.transform.parent = toHero.transform;
        skillEffectObj.transform.localPosition = Vector3.zero;
        // The wind-up plays once and then loops on track 2. startFunc replaces it with
        // rifleshoot2_3 on the same track.
        toHero.SetAnimation("rifleshoot2_1", false, 2);
        toHero.AddAnimation("rifleshoot2_2", true, 2);
        GameObject skillEffect = null;
        // Only skin 207 adds an extra effect on rotateNode. Its x scale is forced positive, and
        // startFunc recovers it if it exists.
        if(207 == toHero.SkinId) {
            skillEffect = SingtonMgr.effectFactory.createEffect("effect_skillFireSeaSoldier207");
            skillEffect.transform.parent = toHero.rotateNode.transform;
            skillEffect.transform.localPosition = new Vector3(-0.75f, 0.2f, 0);
            Vector3 ls_ = skillEffect.transform.localScale;
            ls_.x = Mathf.Abs(ls_.x);
            skillEffect.transform.localScale = ls_;
        }
        // Attacking stays off from creation until endFunc runs.
        toHero.BCanAttack = false;
        buff.startFunc = delegate {
            toHero.SetAnimation("rifleshoot2_3", false, 2);
            if(skillEffect) PoolManager.Instance.RecoveryObj(skillEffect);
            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[70][3]));
            HeroController hc_ = toHero as HeroController;
            if (hc_) {
                hc_.createSeasoldierShark();
            } 
            return true;
        };
        buff.endFunc = delegate {
            toHero.BCanAttack = true;
            return true;
        };
        return buff;
    }       
}
