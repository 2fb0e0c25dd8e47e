/*
 * Creates the buffs for another hero skill: a cast that fires two crossing trigger projectiles,
 * then explodes at the cast point and may grant a shield, plus a countdown buff and a locked-state
 * buff. In createBuff85, the startFunc and endFunc closures capture the caster's position at
 * creation, the buff, and a list of hit hero Uids. startFunc launches the projectiles, whose
 * contacts damage and weaken enemies and fill that list. endFunc uses the captured position for
 * the explosion and the list's size for the shield. Each hit on a hero, tower or ore goes through
 * a short-lived AttackController owned by the caster, which is destroyed right after getHurt.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


public class JTBSkillFactory
{
    public JTBSkillFactory()
    {
    }

    //静态技能
    public static BuffBase createBuff85(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.Time=(0.4f);
        buffBase.EffectTime=(1.0f);

        //为了计算行走距离
        buffBase.CurVal=(0.0f);

        // The cast point is captured once, here, and is used for the explosion and the near-range
        // check. Projectile spawn points are read again when startFunc runs.
        float posX = hc_.MBody.Pos.x;
        float posY = hc_.MBody.Pos.y;

        // Holds the Uids of enemy heroes hit by a projectile, each stored once, so the shield
        // scales with distinct heroes even if both projectiles touch the same one.
        List<string> hadContrlHeroUidArr = new List<string>();

        buffBase.startFunc = () =>
        {
            // With i = 0 the projectile spawns left of the hero and moves right at 25; with i = 1
            // it spawns right and moves left at -25, so the two cross over the hero. Effect 300
            // puts them 3 units to either side.
            for (int i = 0; i < 2; i++)
            {
                float posX_ = hc_.MBody.Pos.x;
                float posY_ = hc_.MBody.Pos.y;
                float speed = 12;
                if (i == 0)
                {
                    posX_ -= (float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkill)].Effect) / 100;
                    speed = 25;
                }
                else
                {
                    posX_ += (float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkill)].Effect) / 100;
                    speed = -25;
                }

                string resName = string.Format("effect_jt_skill_{0}", hc_.SkinId);

                GameObject skillEff = SingtonMgr.effectFactory.createEffect(resName);
                skillEff.name = resName;
                skillEff.transform.position = new Vector3(posX_, posY_, 0.0f);
                skillEff.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 30));

                Vector3 scale = skillEff.transform.localScale;
                scale.x=(2.5f);
                scale.y=(2.5f);
                // Both scale axes are negated for the right-side effect, whose velocity is also
                // reversed.
                if (i == 1)
                {
                    scale.x=(-2.5f);
                    scale.y=(-2.5f);
                }
                skillEff.transform.localScale = scale;


                ObjectController objectController = SingtonMgr.objectFactory.createObject(skillEff, true);
                objectController.Time=(0.4f);

                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject=(skillEff);
                body.EventDispter=(objectController);
                body.GravitySacel=(0.0f);
                body.IsStatic=(false);

                body.Pos=(new Vector2(posX_, posY_));

                objectController.MBody = body;
                objectController.setVelocity(speed, 0);

                ShapeInfo info2 = new ShapeInfo();
                info2.type = ShapeType.Circle;
                info2.isTrigger=(true);
                info2.radius=(2.0f);
                info2.categoryBit= Constant.PropBit;
                info2.maskBit= Constant.HeroBit;
                body.createShape(info2);

                // The contact callback below is this circle's only effect, and the mask limits the
                // bodies it reports to HeroBit.
                objectController.contactBeginFunc = (ConcactInfo info) =>
                {
                    // Takes whichever body in the contact pair is not this projectile.
                    PhysicsBody b = info.Body1.Id == body.Id ? info.Body2 : info.Body1;

                    if (b.MGameObject == null)
                    {
                        return;
                    }

                    if (b.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase toHero = b.MGameObject.GetComponent<HeroBase>();
                        // Heroes on the caster's team are ignored.
                        if(toHero.TeamId!=hc_.TeamId)
                        {
                            GameObject skill_ = new GameObject();
                            AttackController skillContrl = skill_.AddComponent<AttackController>();

                            // The temporary controller has the caster as owner and a damage
                            // multiplier of JTBAttack Effect / 100, so 150 gives 1.5 times damage;
                            // its GameObject exists only for this getHurt call.
                            skillContrl.setOwner(hc_, false);
                            //attack伤害比例影响
                            skillContrl.DamageMult=((float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBAttack)].Effect) / 100);
                            toHero.getHurt(skillContrl);

                            GameObject.Destroy(skill_);

                            // The seed is reset to the current frame before each roll, so every
                            // hit that lands in the same frame gets the same value.
                            UnityEngine.Random.seed = AppDelegate.curFrame;
                            int rangeValue = UnityEngine.Random.Range(0, 100);
                            float buffTime = (float)BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBAttack)].Time;
                            // Targets within 3 units of the cast point, not of the hero's current
                            // position, get the JTBAttackNear duration instead of JTBAttack's.
                            if (Mathf.Sqrt(Mathf.Pow(toHero.MBody.Pos.x - posX, 2) + Mathf.Pow(toHero.MBody.Pos.y - posY, 2)) <= 3.0f)
                            {
                                buffTime = (float)BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBAttackNear)].Time;
                            }
                            // Range(0, 100) returns 0 to 99, so 0 to 50 (51 of the 100 values)
                            // gives weakDown and 51 to 99 gives weak.
                            if (rangeValue <= 50)
                            {
                                toHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam((int)(BuffType.weakDown), 1.0f, buffTime, 0), toHero, hc_, 0));
                            }
                            else
                            {
                                toHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam((int)(BuffType.weak), 1.0f, buffTime, 0), toHero, hc_, 0));
                            } 

                            if (!hadContrlHeroUidArr.Contains(toHero.Uid))
                            {
                                hadContrlHeroUidArr.Add(toHero.Uid);
                            } 
                        }
                    }
                    else if (b.MGameObject.CompareTag("Tower"))
                    {
                        // Enemy towers, and enemy ores below, take the same multiplied damage, but
                        // they get no weakening buff and are not counted toward the shield.
                        Tower tmpTower = b.MGameObject.GetComponent<Tower>();
                        if(tmpTower.TeamId != hc_.TeamId)
                        {
                            GameObject skill_ = new GameObject();
                            AttackController skillContrl = skill_.AddComponent<AttackController>();

                            skillContrl.setOwner(hc_, false);
                            //attack伤害比例影响
                            skillContrl.DamageMult=((float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBAttack)].Effect) / 100);
                            tmpTower.getHurt(skillContrl);

                            GameObject.Destroy(skill_);
                        }
                    }
                    else if (b.MGameObject.CompareTag("Ore"))
                    {
                        Ore tmpOre = b.MGameObject.GetComponent<Ore>();
                        if(tmpOre.TeamId != hc_.TeamId)
                        {
                            GameObject skill_ = new GameObject();
                            AttackController skillContrl = skill_.AddComponent<AttackController>();

                            skillContrl.setOwner(hc_, false);
                            //attack伤害比例影响
                            skillContrl.DamageMult=((float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBAttack)].Effect) / 100);
                            tmpOre.getHurt(skillContrl);

                            GameObject.Destroy(skill_);
                        }
                    }
                };

            }

            return true;
        };

        buffBase.endFunc = () =>
        {
            // The camera shakes only on the client whose UID matches the caster's.
            if (hc_.Uid == AppDelegate.UID)
            {
                CamareController.shakeCamera();
            }

            //爆炸效果
            string resName = string.Format("effect_jt_skill_baozha_{0}", hc_.SkinId);

            GameObject skillEff = SingtonMgr.effectFactory.createEffect(resName);
            skillEff.name = resName;
            skillEff.transform.localRotation = Quaternion.Euler(0, 0, 0);
            skillEff.transform.position = new Vector2(posX, posY);

            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(skillEff, true);
            objCtrl.Time=(0.5f);
            // Runs a second area hit once the explosion object's lifeTime passes 0.2; explodeFlag
            // limits it to a single pass.
            objCtrl.updateFunc = (param1) =>
            {
                if (objCtrl.lifeTime > 0.2f)
                {
                    if (!objCtrl.explodeFlag)
                    {
                        // The radius is JTBSkillLastAttack Effect / 100, so 250 gives 2.5 units,
                        // centred on the cast point.
                        List<PhysicsBody> resultBodyArr = PhysicsWorld.Instance.OverlapCircleAll(new Vector2(posX, posY), (float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastAttack)].Effect) / 100, Constant.BulletBit, Constant.HeroBit);
                        if (resultBodyArr != null)
                        {
                            for (int n = 0; n < resultBodyArr.Count; n++)
                            {
                                PhysicsBody b_ = resultBodyArr[n];

                                if (null != b_.MGameObject)
                                {
                                    if (b_.MGameObject.CompareTag("Hero"))
                                    {
                                        HeroBase toHero = b_.MGameObject.GetComponent<HeroBase>();
                                        if (toHero.TeamId != hc_.TeamId)//受击对象为敌人
                                        {
                                            GameObject skill_ = new GameObject();
                                            // CritVal below is (int)Effect * 100. The cast applies
                                            // before the multiply, so a JTBSkillLastBaoJiRate
                                            // Effect of 25 gives 2500.
                                            AttackController skillContrl = skill_.AddComponent<AttackController>();
                                            //暴击概率影响
                                            skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                            skillContrl.setOwner(hc_, false);

                                            toHero.getHurt(skillContrl);
                                            GameObject.Destroy(skill_);
                                        }
                                    }
                                    else if (b_.MGameObject.CompareTag("Tower"))
                                    {
                                        Tower tmpTower = b_.MGameObject.GetComponent<Tower>();
                                        if (tmpTower.TeamId != hc_.TeamId)
                                        {
                                            GameObject skill_ = new GameObject();
                                            AttackController skillContrl = skill_.AddComponent<AttackController>();
                                            //暴击概率影响
                                            skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                            skillContrl.setOwner(hc_, false);
                                            tmpTower.getHurt(skillContrl);

                                            GameObject.Destroy(skill_);
                                        }
                                    }
                                    else if (b_.MGameObject.CompareTag("Ore"))
                                    {
                                        Ore tmpOre = b_.MGameObject.GetComponent<Ore>();
                                        if (tmpOre.TeamId != hc_.TeamId)
                                        {
                                            GameObject skill_ = new GameObject();
                                            AttackController skillContrl = skill_.AddComponent<AttackController>();
                                            //暴击概率影响
                                            skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                            skillContrl.setOwner(hc_, false);
                                            tmpOre.getHurt(skillContrl);

                                            GameObject.Destroy(skill_);
                                        }
                                    }
                                }
                            }
                        }

                        objCtrl.explodeFlag=(true);
                    }
                }
            };
            
            // The same area hit also runs once as soon as the buff ends, before the delayed pass
            // in updateFunc, so a target in range can be hit by both.
            List<PhysicsBody> resultBodyArr1 = PhysicsWorld.Instance.OverlapCircleAll(new Vector2(posX, posY), (float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastAttack)].Effect) / 100, Constant.BulletBit, Constant.HeroBit);
            if (resultBodyArr1 != null)
            {
                for (int n = 0; n < resultBodyArr1.Count; n++)
                {
                    PhysicsBody b_ = resultBodyArr1[n];

                    if (null != b_.MGameObject)
                    {
                        if (b_.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase toHero = b_.MGameObject.GetComponent<HeroBase>();
                            if (toHero.TeamId != hc_.TeamId)//受击对象为敌人
                            {
                                GameObject skill_ = new GameObject();
                                AttackController skillContrl = skill_.AddComponent<AttackController>();
                                //暴击概率影响
                                skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                skillContrl.setOwner(hc_, false);

                                toHero.getHurt(skillContrl);
                                GameObject.Destroy(skill_);
                            }
                        }
                        else if (b_.MGameObject.CompareTag("Tower"))
                        {
                            Tower tmpTower = b_.MGameObject.GetComponent<Tower>();
                            if (tmpTower.TeamId != hc_.TeamId)
                            {
                                GameObject skill_ = new GameObject();
                                AttackController skillContrl = skill_.AddComponent<AttackController>();
                                //暴击概率影响
                                skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                skillContrl.setOwner(hc_, false);
                                tmpTower.getHurt(skillContrl);

                                GameObject.Destroy(skill_);
                            }
                        }
                        else if (b_.MGameObject.CompareTag("Ore"))
                        {
                            Ore tmpOre = b_.MGameObject.GetComponent<Ore>();
                            if (tmpOre.TeamId != hc_.TeamId)
                            {
                                GameObject skill_ = new GameObject();
                                AttackController skillContrl = skill_.AddComponent<AttackController>();
                                //暴击概率影响
                                skillContrl.CritVal=((int)(float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastBaoJiRate)].Effect) * 100);
                                skillContrl.setOwner(hc_, false);
                                tmpOre.getHurt(skillContrl);

                                GameObject.Destroy(skill_);
                            }
                        }
                    }
                }
            }

            //护盾效果
            if (hadContrlHeroUidArr.Count > 0)
            {
                // The shield is JTBSkillLastHd Effect / 100 × distinct heroes hit × MaxHp, and it
                // replaces any current value rather than adding to it. For example, Effect 10, 2
                // heroes and MaxHp 1000 give 0.1 × 2 × 1000 = 200.
                hc_.getAttrManager().HuDunHp=(((float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastHd)].Effect) / 100 * hadContrlHeroUidArr.Count * hc_.getAttrManager().MaxHp));

                // The shield effect is attached only if rotateNode has no child named effect_dun
                // yet, so repeated casts do not stack the visual.
                if (null == hc_.rotateNode.Find("effect_dun"))
                {
                    GameObject effectNode = SingtonMgr.effectFactory.createEffect("effect_dun");
                    effectNode.transform.parent = hc_.rotateNode;
                    effectNode.transform.localPosition=(new Vector3(0f, 0f, 0.0f));
                    Vector3 ttmpScale = effectNode.transform.localScale;
                    ttmpScale.x=(3.0f);
                    ttmpScale.y=(3.0f);
                    effectNode.transform.localScale = ttmpScale;
                    effectNode.name="effect_dun";
                }

                // After JTBSkillLastHd Time seconds, the shield is set to zero and the effect node
                // goes back to the pool, whatever shield value the hero has at that moment.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime((float)(BaseData.SubBuffBaseMap[(int)BuffType.wait2BuffJT][(int)(BuffType.JTBSkillLastHd)].Time), () =>
                {
                    hc_.getAttrManager().HuDunHp=(0.0f);
                    if (null != hc_.rotateNode.Find("effect_dun"))
                    {
                        PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_dun").gameObject);
                    }
                });
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// A countdown buff: each effect tick lowers CurVal by EffectTime (1) while CurVal is above
    /// zero, so it stops at zero or below, as in 2.5 → 1.5 → 0.5 → -0.5. With the starting CurVal
    /// of 0, a tick changes nothing.
    /// </summary>
    public static BuffBase createBuff86(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.EffectTime=(1.0f);
        buffBase.CurVal=(0.0f);
        buffBase.Effect=(1.0f);

        buffBase.effectFunc = () =>
        {
            if ((float)buffBase.CurVal > 0)
            {
                buffBase.CurVal=((float)buffBase.CurVal - (float)buffBase.EffectTime);
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// A locked-state buff for hc_, the hero that receives it. On start it tints the skeleton
    /// reddish and switches to animas2; on end it restores white and animas1. The duration comes
    /// from ingBuffJT / JTBeLockedTime.
    /// </summary>
    public static BuffBase createJTBeBuff(HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect=(1.0f);
        buffBase.Type=((int)BuffType.beLocked);
        buffBase.Time=(BaseData.SubBuffBaseMap[(int)BuffType.ingBuffJT][(int)(BuffType.JTBeLockedTime)].Time);
        buffBase.startFunc = () =>
        {
            hc_.skeletonAnimation.Skeleton.SetColor(new Color(1.0f, 0.5f, 0.5f));
            hc_.setAnimas(HeroConfig.animas2);

            return true;
        };

        buffBase.endFunc = () =>
        {
            hc_.skeletonAnimation.Skeleton.SetColor(Color.white);
            hc_.setAnimas(HeroConfig.animas1);

            return true;
        };

        return buffBase;
    }

}
