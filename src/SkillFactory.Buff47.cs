/*
 * Builds a skill buff that acts 0.4 seconds after it applies. It resets the skill timer when
 * skillTimes is non-zero, then fires one skin-specific bullet from the hero's body along its
 * attack angle.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

partial class SkillFactory
{
    public static BuffBase createBuff47(HeroBase hc_, BuffBaseVo buffData)
    {
        var buff = new BuffBase(buffData)
        {
            DelayTime = 0.4f,
            startFunc = delegate ()
            {
                // The timer reset is skipped when there is no skill manager or skillTimes is 0.
                if (null != hc_.getSkillManager() && hc_.getSkillManager().skillTimes != 0)
                {
                    hc_.getSkillManager().resetSkillTime(false, 1);
                }
                float bulletStartPosX = hc_.MBody.Pos.x;
                float bulletStartPosY = hc_.MBody.Pos.y;
                // AttackDeg is in degrees. Radians drive the velocity and updateDeg, while the
                // sprite rotation uses the degrees directly.
                float radians = Constant.PI_DIV_180 * hc_.AttackDeg;
                string resourceName = "bullet_jg_skill";
                if (hc_.SkinId == 49)
                {
                    resourceName = "bullet_jg_skill2";
                }
                else if (hc_.SkinId == 127)
                {
                    resourceName = "effect_jg_skill_127";
                }
                else if (hc_.SkinId == 228)
                {
                    resourceName = "effect_jg_skill_228";
                }
                GameObject obj = SingtonMgr.bulletFactory.createBullet(resourceName);
                obj.name = resourceName;
                obj.transform.position = new Vector3(bulletStartPosX, bulletStartPosY, 0);
                obj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
                AttackController atkController = obj.GetComponent<AttackController>();
                BulletController bulletController = atkController as BulletController;
                bulletController.isSkill = true;
                bulletController.HitDestory = false;
                bulletController.HitTgDestory = true;
                bulletController.setOwner(hc_, true);
                bulletController.DamageMult = 2.25f;
                // Speed is 25 along the attack angle; e.g. AttackDeg 90 gives velocity (0, 25).
                bulletController.setVelocity(25f * Mathf.Cos(radians), 25f * Mathf.Sin(radians));
                bulletController.updateDeg(radians);
                bulletController.StartPos = new Vector2(bulletStartPosX, bulletStartPosY);
                bulletController.Time = 0.3f;
                bulletController.addBuff(new BuffParam(10030, 60, 2, 0));
                // The crit value is fixed at firing time from the hero's attributes.
                bulletController.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
                return true;

            }
        };
        return buff;
    }
}
