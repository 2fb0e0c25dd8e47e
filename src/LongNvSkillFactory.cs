/*
 * Builds a channelled skill that holds the hero in place and fires a five-bullet fan along the aim
 * angle on each effect call. createBuff53 sets up the channel and calls createLnBullet for each
 * volley.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// 龙女技能工厂
/// </summary>
public class LongNvSkillFactory
{
    /// <summary>
    /// The hero is stopped, gravity is turned off and a looping animation is set as soon as the
    /// buff is built, before startFunc. endFunc undoes these.
    /// </summary>
    public static BuffBase createBuff53(HeroBase hc_, BuffBaseVo buffData)
    {
        var buffBase = new BuffBase(buffData);
        buffBase.EffectTime = 0.15f;
        // Type 79 is added to the shared SingSkillBuffTypeTb at most once.
        if (!CommonSkillFactory.SingSkillBuffTypeTb.Contains(79))
        {
            CommonSkillFactory.SingSkillBuffTypeTb.Add(79);
        }
        hc_.Stop = true;
        hc_.setGravitySacel(0);
        buffBase.Step = 1;
        hc_.SetAnimation("rifleshoot2_1", true, 0);
        hc_.keepAnimation = true;
        buffBase.startFunc = delegate ()
        {
            hc_.setVelocity(new Vector2(0, 0));
            hc_.canControl = true;
            // Buff 10035 is added for 5 s here and removed by type in endFunc, so it lasts only as
            // long as the channel.
            hc_.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10035, 1f, 5f), hc_));
            return true;
        };
        buffBase.endFunc = delegate ()
        {
            hc_.Stop = false;
            hc_.setGravitySacel(1);
            hc_.setVelocity(new Vector2(0, 0));
            hc_.setMoving(false, 0);
            hc_.canControl = false;
            hc_.keepAnimation = false;

            if (hc_.Alive)
            {
                // The idle animation is restored only for a living hero.
                hc_.SetAnimation(hc_.animas["idleAni"], true, 0);
            }
            hc_.getBuffManager().endBuffByType(10035);
            return true;
        };

        buffBase.effectFunc = delegate ()
        {
            createLnBullet(hc_, 2.5f);
            return true;
        };
        return buffBase;
    }

    /** 龙女机枪子弹 */
    public static void createLnBullet(HeroBase hc_, float dmgMult)
    {
        float x = hc_.MBody.Pos.x;
        float y = hc_.MBody.Pos.y;
        string bulletRes = "bullet_ln_s_60";
        string explosionRes = "baozha_ln_skill";
        // Skins 61, 68 and 82 use their own bullet and explosion resources. Any other skin uses
        // the 60 set.
        if (hc_.SkinId == 61)
        {
            bulletRes = "bullet_ln_s_61";
            explosionRes = "baozha_ln_skill_61";

        }
        else if (hc_.SkinId == 68)
        {
            bulletRes = "bullet_ln_s_68";
            explosionRes = "baozha_ln_skill_68";
        }
        else if (hc_.SkinId == 82)
        {
            bulletRes = "bullet_ln_s_82";
            explosionRes = "baozha_ln_skill_82";
        }

        // The five bullets are spaced 10° apart, from AttackDeg−20 to AttackDeg+20. At AttackDeg
        // 90 they fly at 70°, 80°, 90°, 100° and 110°, each at speed 20 for 0.5 s.
        float baseAngle = hc_.AttackDeg - 20;
        for (int i = 0; i < 5; i++)
        {
            float deg = baseAngle + i * 10;
            var bullet = SingtonMgr.bulletFactory.createBullet(bulletRes);
            bullet.name = bulletRes;
            bullet.transform.position = new Vector3(x, y, 0);
            var atkController = bullet.GetComponent<AttackController>() as BulletController;
            atkController.setOwner(hc_, true);
            atkController.isSkill = true;
            atkController.ExplosionRes = explosionRes;
            atkController.DamageMult = dmgMult;
            atkController.StartPos = new Vector2(x, y);
            atkController.Time = 0.5f;
            // The crit value is computed for each bullet from the hero's attributes.
            atkController.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, deg));
            float rad = 0.01745329f * deg;
            atkController.setVelocity(20.0f * Mathf.Cos(rad), 20.0f * Mathf.Sin(rad));
            atkController.addBuff(new BuffParam(10008, 50, 2));
        }
    }
}
