/*
 * Builds a short charge skill. The hero is stopped as soon as the buff is created. After the
 * delay, the start callback pushes the hero forward and attaches a hitbox bullet in front of it.
 * Two healing buffs last for the same 0.3 duration. The end callback releases the hero.
 */
using UnityEngine;

public class NinjaYuanSkillFactory
{
    public NinjaYuanSkillFactory()
    {
    }

    public static BuffBase createBuff19(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.Time = 0.3f;
        buffBase.DelayTime = 0.3f;
        // Stop is set when the buff is built, not in startFunc, so the hero is held through the
        // 0.3 delay as well.
        hc_.Stop = true;
        buffBase.startFunc = delegate
        {
            // A fixed speed of 25 in the facing direction.
            hc_.setVelocityX(25 * hc_.FaceDir);
            GameObject gameObject = SingtonMgr.bulletFactory.createBullet("bullet_yuan_cc");
            BulletFController component = gameObject.GetComponent<BulletFController>();
            component.DamageMult = 5f;
            component.isSkill = true;
            component.updatePos(hc_.MBody.Pos);
            // The hitbox is twice the body width and four fifths of the body height. For example,
            // a 1 by 2 body gives 2 by 1.6.
            component.updateSize((float)hc_.bodyW*2.0f, (float)hc_.bodyH * 4f / 5f);
            component.HitDestory = false;
            component.ExplosionRes = "baozha4";
            component.setOwner(hc_, false);
            component.Time = buffBase.Time;
            // Parenting to rotateNode at local x 1 keeps the bullet in front of the hero as it
            // moves.
            gameObject.transform.parent = hc_.rotateNode;
            gameObject.transform.localPosition = new Vector3(1f, 0f, 0f);
            component.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            component.addBuff(new BuffParam(0x2717, 1f, 1f, 0f, null));
            // The flat heal amount is 10% of MaxHp. For example, MaxHp 3000 gives 300, and it
            // lasts as long as the charge.
            hc_.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodNumrBySkillAtkBuff(new BuffParam(104499, hc_.getAttrManager().MaxHp * 0.1f, buffBase.Time, 0f, null), hc_, hc_, 0f));
            hc_.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBySkillAtkBuff(new BuffParam(104498, 1f, buffBase.Time, 0f, null), hc_, hc_, 0f));
            return true;
        };
        buffBase.endFunc = delegate
        {
            hc_.Stop = false;
            hc_.setMoving(false, 0);
            return true;
        };
        return buffBase;
    }
}
