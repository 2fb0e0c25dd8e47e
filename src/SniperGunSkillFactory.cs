/*
 * Builds a stealth buff and a fixed critical buff. In stealth, the hero fades to alpha 0.2 for its
 * own team and observers and to 0 for everyone else, stops colliding with bullets and cannot be
 * attacked. Ending stealth restores collision and attackability, but keeps the hero hidden while
 * buff 10011 or 10017 still has an effect.
 */
using UnityEngine;
using ProtoBuf;
/// <summary>
/// 狙击枪的技能(Buff工厂)
/// </summary>
public class SniperGunSkillFactory {    

    public static BuffBase createBuff5(HeroBase hc_,BuffBaseVo buffData) {
        BuffBase buff=new BuffBase(buffData);
        buff.startFunc = delegate {            
            if (hc_.TeamId == SingtonMgr.gameManager.MyTeamId || Model.battleVo.isObserver) {
                hc_.skeletonAnimation.skeleton.A = 0.2f;
                // Fades every SpriteRenderer under rotateNode as well as the skeleton, so attached
                // sprites match.
                SpriteRenderer[] srArr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer sr in srArr) {
                    Color c_ = sr.color;
                    c_.a = 0.2f;
                    sr.color = c_;
                }
            } else {
                hc_.skeletonAnimation.skeleton.A = 0.0f;
                SpriteRenderer[] srArr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer sr in srArr) {
                    Color c_ = sr.color;
                    c_.a = 0.0f;
                    sr.color = c_;
                }
            }                        
            // Subtracts BulletBit from the alive mask, which assumes that bit is set in
            // aliveMaskBit.
            hc_.MBody.Shapes[0].MaskBit = (int)hc_.aliveMaskBit - Constant.BulletBit;
            hc_.Hide = true;
            hc_.CanBeAttack = false;            
            return true;
        };
        buff.endFunc = delegate {
            // The mask and CanBeAttack below are restored whatever this check gives.
            if (0 == hc_.buffManager.getBuffEffect(10011) && 0 == hc_.buffManager.getBuffEffect(10017)) {
                hc_.skeletonAnimation.skeleton.A = 1.0f;
                SpriteRenderer[] srArr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer sr in srArr) {
                    Color c_ = sr.color;
                    c_.a = 1.0f;
                    sr.color = c_;
                }
                hc_.Hide = false;
            }
            hc_.MBody.Shapes[0].MaskBit = (int)hc_.aliveMaskBit;
            hc_.CanBeAttack = true;
            return true;        
        };
        return buff;
    }

    public static BuffBase createCritBuff(BuffParam param, HeroBase hc_) {
        BuffBase buff = new BuffBase();
        buff.Effect = 200;
        buff.Time = 10;
        buff.Type = 10001;
        return buff;
    }
}
