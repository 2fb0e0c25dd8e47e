/*
 * Builds a two-press skill. The first press sends a projectile along AttackDeg that drops fire
 * trails at its position. Trails apply damage-over-time and a restriction buff to enemy heroes,
 * and continuous damage to enemy towers and ores. The second press ends the projectile and every
 * trail of the cast, then calls createLvBuFireArea. The projectile is shared through the skill
 * manager's attackObjCtrl and the trails through HeroController.LvBuHuoLangArr, while UseSkillStep
 * switches between 0 and 1 to route presses.
 */
using UnityEngine;

/// <summary>
/// 吕布技能工厂
/// </summary>
public class LvBuSkillFactory
{
    /** 吕布技能效果 */
    public static BuffBase createLvBuSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Step 0 builds the first press, and any other step builds the second.
        if (toHero.UseSkillStep == 0)
        {
            return createLvBuSkillBuff1(param, toHero, fromHero, val);
        }
        else
        {
            return createLvBuSkillBuff2(param, toHero, fromHero, val);
        }
    }

    /** 吕布技能第1次效果 */
    public static BuffBase createLvBuSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var disappearBuff = new BuffBase();
        disappearBuff.Type = 111399;
        disappearBuff.Effect = 1;
        disappearBuff.DelayTime = 0.25f;
        disappearBuff.EffectTime = 0.2f;
        // The first-press buff lasts the projectile lifetime (row 111303) plus one trail lifetime
        // (row 111301), so step 1 holds until the last trail could expire.
        disappearBuff.Time = BaseData.SubBuffBaseMap[113][111303].Time + BaseData.SubBuffBaseMap[113][111301].Time;
        toHero.SetAnimation("rifleshoot2", false, 2);

        var tmpHero = toHero as HeroController;
        disappearBuff.startFunc = delegate ()
        {
            if (tmpHero)
            {
                // The list is emptied at start, so it holds only this cast's trails for the second
                // press to end.
                tmpHero.LvBuHuoLangArr.Clear();
            }
            // Step 1 routes the next press to createLvBuSkillBuff2. endFunc sets the step back to
            // 0.
            toHero.UseSkillStep = 1;
            toHero.getSkillManager().resetSkillTime(false, 1);
            disappearBuff.CurVal = 0;
            float x = toHero.MBody.Pos.x;
            float y = toHero.MBody.Pos.y;
            string bulletRes = "effect_lxb_skill_120";
            // Skins 125 and 180 get their own projectile effect, and any other skin uses the 120
            // one.
            if (toHero.SkinId == 125)
            {
                bulletRes = "effect_lxb_skill_125";
            }
            else if (toHero.SkinId == 180)
            {
                bulletRes = "effect_lxb_skill_180";
            }

            GameObject attackObject = SingtonMgr.effectFactory.createEffect(bulletRes);
            attackObject.name = bulletRes;
            attackObject.transform.position = new Vector3(x, y, 0);
            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(attackObject, true);
            objCtrl.Time = BaseData.SubBuffBaseMap[113][111303].Time;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = attackObject;
            mBody.EventDispter = objCtrl;
            mBody.GravitySacel = 0;
            mBody.IsStatic = false;
            mBody.Pos = new Vector2(x, y);
            objCtrl.MBody = mBody;
            float rad = 0.01745329f * toHero.AttackDeg;
            // Speed is row 111303's Effect/100 along AttackDeg. For example, Effect 1000 at 0°
            // gives (10, 0).
            objCtrl.setVelocity(BaseData.SubBuffBaseMap[113][111303].Effect * 1.0f / 100 * Mathf.Cos(rad), BaseData.SubBuffBaseMap[113][111303].Effect * 1.0f / 100 * Mathf.Sin(rad));
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Circle;
            shapeInfo.isTrigger = true;
            shapeInfo.radius = 2.5f;
            shapeInfo.categoryBit = Constant.HitObjBit;
            // The projectile detects heroes, bullets and both kinds of hit object.
            shapeInfo.maskBit = Constant.HeroBit + Constant.BulletBit + Constant.HitObjBit + Constant.HitSkillObjBit;//空气炸弹也碰撞检测
            mBody.createShape(shapeInfo);


            // The projectile is published on the skill manager so effectFunc and the second press
            // can reach it. It is cleared when the projectile ends, which also stops new trails.
            toHero.getSkillManager().attackObjCtrl = objCtrl;
            objCtrl.endFunc = delegate ()
            {
                toHero.getSkillManager().attackObjCtrl = null;
            };
            objCtrl.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
                if (other.MGameObject)
                {
                    if (other.MGameObject.CompareTag("Bullet"))
                    {
                        AttackController bulletCtrl = other.MGameObject.GetComponent<AttackController>();
                        // A bullet touching the projectile is made to explode.
                        bulletCtrl.OnHitExplode();

                    }
                    else if (other.MGameObject.CompareTag("HitObj"))
                    {

                        ObjectController objCtrl_ = other.MObjectController;
                        if (objCtrl_ != null)
                        {
                            // An enemy-owned hit object ends the projectile by zeroing its Time.
                            // Objects with no owner or an own-team owner are ignored.
                            if (objCtrl_.Owner != null && objCtrl_.Owner.TeamId != toHero.TeamId)
                            {
                                objCtrl.Time = 0;
                            }
                        }
                    }
                }
            };
            return true;
        };

        disappearBuff.endFunc = delegate ()
        {
            toHero.UseSkillStep = 0;
            toHero.getSkillManager().resetSkillTime(true, 1);
            return true;
        };

        disappearBuff.effectFunc = delegate ()
        {
            // Each call adds EffectTime (0.2) and drops a trail only while CurVal stays within the
            // projectile lifetime and the projectile still exists. A 1 s projectile yields about
            // five trails, and later calls do nothing.
            disappearBuff.CurVal += disappearBuff.EffectTime;
            if (disappearBuff.CurVal <= BaseData.SubBuffBaseMap[113][111303].Time)
            {
                if (toHero.getSkillManager().attackObjCtrl != null)
                {
                    createHuoLang(toHero, toHero.getSkillManager().attackObjCtrl.MBody.Pos);
                }
            }
            return true;
        };

        return disappearBuff;
    }

    /** 吕布技能第2次效果 */
    public static BuffBase createLvBuSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Second press: a 0.1 s buff that does all its work in startFunc.
        var buff = new BuffBase();
        buff.Time = 0.1f;
        buff.Effect = 1;
        buff.Type = 111398;
        buff.startFunc = delegate ()
        {
            toHero.UseSkillStep = 0;
            // The first-press buff is ended by type, and the projectile by zeroing its Time.
            toHero.buffManager.endBuffByType(111399);
            if (toHero.getSkillManager().attackObjCtrl != null)
            {
                toHero.getSkillManager().attackObjCtrl.Time = 0;
            }
            var tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                // Every trail of this cast is expired before the fire area is created.
                for (int i = 0; i < tmpHero.LvBuHuoLangArr.Count; i++)
                {
                    tmpHero.LvBuHuoLangArr[i].Time = 0;
                }
                tmpHero.createLvBuFireArea();
            }
            return true;
        };
        return buff;
    }

    /** 吕布技能创建火浪对象 */
    public static void createHuoLang(HeroBase hc_, Vector2 pos)
    {
        string bulletRes = "effect_lxb_huo";
        // Skin 180 gets its own trail effect.
        if (hc_.SkinId == 180)
        {
            bulletRes = "effect_lxb_huo180";
        }
        GameObject attackObject = SingtonMgr.effectFactory.createEffect(bulletRes);
        attackObject.name = bulletRes;
        attackObject.transform.position = new Vector3(pos.x, pos.y, 0);
        ObjectController objCtrl = SingtonMgr.objectFactory.createObject(attackObject, true);
        var tmpHero = hc_ as HeroController;
        if (tmpHero)
        {
            // The trail is registered so the second press can expire it.
            tmpHero.LvBuHuoLangArr.Add(objCtrl);
        }

        // The trail lasts row 111301's Time, with a 2.5 radius circle whose mask is HeroBit.
        objCtrl.Time = BaseData.SubBuffBaseMap[113][111301].Time;
        PhysicsBody mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = attackObject;
        mBody.EventDispter = objCtrl;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = pos;
        objCtrl.MBody = mBody;
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Circle;
        shapeInfo.isTrigger = true;
        shapeInfo.radius = 2.5f;
        shapeInfo.categoryBit = Constant.PropBit;
        shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(shapeInfo);
        objCtrl.contactBeginFunc = delegate (ConcactInfo info)
        {
            PhysicsBody other = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject == null)
            {
                return;
            }
            if (other.MGameObject.CompareTag("Hero"))
            {
                HeroBase hc = other.MGameObject.GetComponent<HeroBase>();
                if (hc.TeamId != hc_.TeamId)
                {
                    // The damage-over-time buff takes its magnitude from row 111301's Effect/100
                    // and its duration from row 111301's Time. Row 111302's Time is passed as the
                    // fourth value. contactEndFunc ends this buff by type.
                    hc.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodBuff(new BuffParam(111301, BaseData.SubBuffBaseMap[113][111301].Effect * 1.0f / 100, BaseData.SubBuffBaseMap[113][111301].Time, BaseData.SubBuffBaseMap[113][111302].Time), hc, hc_));
                    //　禁止使用大招
                    hc.buffManager.addBuff(CommonSkillFactory.createCommonRestrictionBuff(new BuffParam(111307, 1, BaseData.SubBuffBaseMap[113][111307].Time), hc, hc_));
                }
            }
            else if (other.MGameObject.CompareTag("Tower"))
            {
                Tower tower = other.MGameObject.GetComponent<Tower>();
                if (tower.TeamId != hc_.TeamId)
                {
                    // getHurtNum counts trails touching the tower. Only the first one creates the
                    // continuous attacker, using row 111302's Time, so overlapping trails do not
                    // add more attackers.
                    if (tower.getHurtNum == 0)
                    {
                        GameObject tmpOre = new GameObject();
                        AttackController atkController = tmpOre.AddComponent<AttackController>();
                        atkController.DamageMult = BaseData.SubBuffBaseMap[113][111301].Effect * 1.0f / 100;
                        atkController.setOwner(hc_, false);
                        atkController.isSkill = true;
                        tower.SetDurativeAttackCtrl(atkController, BaseData.SubBuffBaseMap[113][111302].Time);
                    }
                    tower.getHurtNum++;
                }
            }
            else if (other.MGameObject.CompareTag("Ore"))
            {
                Ore ore = other.MGameObject.GetComponent<Ore>();
                if (ore.TeamId != hc_.TeamId)
                {
                    // Ores use the same getHurtNum counting as towers: one continuous attacker
                    // however many trails overlap.
                    if (ore.getHurtNum == 0)
                    {
                        GameObject tmpOre = new GameObject();
                        AttackController atkController = tmpOre.AddComponent<AttackController>();
                        atkController.DamageMult = BaseData.SubBuffBaseMap[113][111301].Effect * 1.0f / 100;
                        atkController.setOwner(hc_, false);
                        atkController.isSkill = true;
                        ore.SetDurativeAttackCtrl(atkController, BaseData.SubBuffBaseMap[113][111302].Time);
                    }
                    ore.getHurtNum++;
                }
            }
        };
        objCtrl.contactEndFunc = delegate (ConcactInfo info)
        {
            PhysicsBody other = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject == null)
            {
                return;
            }
            if (other.MGameObject.CompareTag("Hero"))
            {
                HeroBase hc = other.MGameObject.GetComponent<HeroBase>();
                if (hc.TeamId != hc_.TeamId)
                {
                    // Only the damage buff is ended on exit. The restriction buff runs for its own
                    // duration.
                    hc.buffManager.endBuffByType(111301);
                }
            }
            else if (other.MGameObject.CompareTag("Tower"))
            {
                Tower tower = other.MGameObject.GetComponent<Tower>();
                if (tower.TeamId != hc_.TeamId)
                {
                    // RemoveDurativeAttackCtrl lowers getHurtNum and removes the continuous attacker
                    // once no trail overlaps.
                    tower.RemoveDurativeAttackCtrl();
                }
            }
            else if (other.MGameObject.CompareTag("Ore"))
            {
                Ore ore = other.MGameObject.GetComponent<Ore>();
                if (ore.TeamId != hc_.TeamId)
                {
                    // Ore exit mirrors the tower branch above.
                    ore.RemoveDurativeAttackCtrl();
                }
            }

        };

    }

}
