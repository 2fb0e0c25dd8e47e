/*
 * Builds a buff whose start callback fires one skill projectile from the hero's position along the
 * hero's attack angle. The bullet prefab depends on the hero's skin. Damage, scale, speed,
 * lifetime and the attached buff's duration are all read from entries 106501 to 106503 of group 65
 * in BaseData.SubBuffBaseMap. The projectile is registered as the skill manager's attack
 * controller, so later code can reach the active shot.
 */
using UnityEngine;

public class MaiChongSkillFactory
{
    public MaiChongSkillFactory()
    {
    }

    public static BuffBase createBuff39(HeroBase hc_, BuffBaseVo buffData)
    {
        return new BuffBase(buffData)
        {
            startFunc = delegate
            {
                // If the hero is dead, nothing is spawned, but the callback still returns true.
                if (hc_.Alive)
                {
                    float num = hc_.MBody.Pos.x;
                    float num2 = hc_.MBody.Pos.y;
                    // Converts degrees to radians (0.017453292 is pi/180). For example, AttackDeg
                    // 90 gives about 1.5708, so cos is 0 and sin is 1, and the shot moves straight
                    // along +y.
                    float f = 0.017453292f * (float)hc_.AttackDeg;
                    string text = "bullet_maichong_skill";
                    // Skins 37 and 238 use their own prefab variants, and every other skin uses
                    // the default name. The chosen name is also assigned to the GameObject.
                    if (hc_.SkinId == 37)
                    {
                        text = "bullet_maichong_skill_37";
                    }
                    else if (hc_.SkinId == 238)
                    {
                        text = "bullet_maichong_skill_238";
                    }
                    GameObject gameObject = SingtonMgr.bulletFactory.createBullet(text);
                    gameObject.name = text;
                    gameObject.transform.position = new Vector3(num, num2, 0f);
                    gameObject.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, (float)hc_.AttackDeg));
                    // Scale uses entry 106502's Effect as given, with no division by 100, unlike
                    // the damage and speed values below.
                    gameObject.transform.localScale = new Vector3((float)BaseData.SubBuffBaseMap[65][106502].Effect, (float)BaseData.SubBuffBaseMap[65][106502].Effect, 1f);
                    AttackController component = gameObject.GetComponent<AttackController>();
                    MaichongController maichongController = component as MaichongController;
                    maichongController.isSkill = true;
                    maichongController.setOwner(hc_, true);
                    maichongController.HitDestory = false;
                    maichongController.HitTgDestory = true;
                    maichongController.DamageMult = (float)BaseData.SubBuffBaseMap[65][106501].Effect / 100f;
                    // Speed is entry 106503's Effect divided by 100, split into x and y by the cos
                    // and sin of the angle. For example, Effect 800 at 0 degrees gives velocity
                    // (8, 0).
                    maichongController.setVelocity((float)BaseData.SubBuffBaseMap[65][106503].Effect / 100f * Mathf.Cos(f), (float)BaseData.SubBuffBaseMap[65][106503].Effect / 100f * Mathf.Sin(f));
                    maichongController.updateDeg(f);
                    maichongController.StartPos = new Vector2(num, num2);
                    maichongController.Time = (float)BaseData.SubBuffBaseMap[65][106503].Time;
                    maichongController.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
                    maichongController.addBuff(new BuffParam(10022, 1f, (float)BaseData.SubBuffBaseMap[65][106501].Time, 0f, null));
                    if (null != hc_.getSkillManager())
                    {
                        hc_.getSkillManager().attackCtrl = maichongController;
                    }
                }
                return true;
            }
        };
    }
}
