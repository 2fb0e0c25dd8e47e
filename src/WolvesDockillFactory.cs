/*
 * Builds the buffs for a hero's three-stage skill chain and for a passive that launches blade
 * effects at enemies. createWolvesDocSkillBuff reads toHero.UseSkillStep to pick which stage buff
 * to build, then moves the counter on. Each stage buff works the same way: startFunc freezes the
 * caster, effectFunc or startFunc creates short-lived trigger bodies that follow the caster, their
 * contact callbacks damage enemy heroes, towers and ores, and endFunc restores movement and clears
 * the three WolvesDocSkillTarget fields on HeroController. The stage 1 and stage 2 end functions
 * schedule a check after a configured window. If the next stage was not cast in that window, the
 * check resets the cooldown and sets the counter back to 0. The passive buff keeps a list of
 * hidden blade objects on HeroController and removes one blade for each shot it fires.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class WolvesDockillFactory
{
    /// <summary>
    /// Picks the stage from UseSkillStep before changing it. A value of 0 builds stage 1 and sets
    /// the counter to 1. A value of 1 builds stage 2 and sets 2. A value of 2 builds stage 3 and
    /// wraps the counter to 0. Any other value matches no branch, so the method returns the blank
    /// BuffBase created on the first line. Only the first two transitions call
    /// resetSkillTime(false, 1).
    /// </summary>
    public static BuffBase createWolvesDocSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        if (toHero.UseSkillStep == 0)
        {
            toHero.UseSkillStep++;
            toHero.getSkillManager().resetSkillTime(false, 1);
            buff = createWolvesDocSkill1Buff(param, toHero, fromHero, val);
        }
        else if (toHero.UseSkillStep == 1)
        {
            toHero.UseSkillStep++;
            toHero.getSkillManager().resetSkillTime(false, 1);
            buff = createWolvesDocSkill2Buff(param, toHero, fromHero, val);
        }
        else if (toHero.UseSkillStep == 2)
        {
            // The final stage wraps the counter without calling resetSkillTime, so the next cast
            // starts the chain again at stage 1.
            toHero.UseSkillStep = 0;
            buff = createWolvesDocSkill3Buff(param, toHero, fromHero, val);
        }

        return buff;
    }

    /// <summary>
    /// Stage 1 hits every enemy near the caster, teleports next to the nearest hero hit, holds a
    /// damage zone, and then lunges forward with a second zone. The phases are timed by effectFunc,
    /// which adds EffectTime to CurVal on every tick. Step starts at 2 and is raised once per
    /// phase, so each phase body runs only once.
    /// </summary>
    public static BuffBase createWolvesDocSkill1Buff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 116699;
        buff.Effect = 1;
        float step1Time = .2f;
        float step2Time = .8f;
        float step3Time = .4f;
        // Total length is 0.2 + 0.8 + 0.4 + 0.05 = 1.45 seconds, which covers all three phases
        // plus one extra tick.
        buff.Time = step1Time + step2Time + step3Time + .05f;
        // Ticks every 0.05 seconds, so the teleport phase fires about four ticks in, once CurVal
        // reaches 0.2.
        buff.EffectTime = .05f;
        // Step begins at 2, not 0; both phase checks in effectFunc compare against 2 and 3.
        buff.Step = 2;
        buff.CurVal = 0;
        // startFunc fills these lists and effectFunc reads them later to choose where to teleport.
        // If they were still empty at that point, the caster would land one unit above its own
        // position.
        List<HeroBase> badHeroArr = new List<HeroBase>();
        List<Tower> badTowerArr = new List<Tower>();
        List<Ore> badOreArr = new List<Ore>();
        buff.startFunc = () =>
        {
            // Holds the caster in place: Stop is set, gravity scale is zeroed and velocity is
            // cleared. endFunc reverses each of these three steps.
            toHero.Stop = true;
            toHero.setGravitySacel(0);
            toHero.resetXYSpeed();
            // Adds the buff built by createCommonVoidControlAndDamageBuff to the caster itself,
            // lasting the whole 1.45 seconds of this buff.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(116696, buff.Time), toHero, toHero));
            // Picks one of two animations depending on Jumping and passes 2 as the last argument.
            // Every animation call in this class uses 2, and endFunc clears it with
            // ClearAnimation(2).
            toHero.SetAnimation(toHero.Jumping ? "rifleshoot2-2" : "rifleshoot2-1", false, 2);
            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
            // All three searches use the same radius: the Effect of config entry 116603 divided by
            // 100. For example, a stored 300 gives a radius of 3 units.
            badHeroArr = SingtonMgr.gameManager.getBadHeroArrInnerDis(toHero, ((float)BaseData.SubBuffBaseMap[166][116603].Effect) / 100f);
            badTowerArr = SingtonMgr.gameManager.getBadTowerArrInnerDis(toHero, ((float)BaseData.SubBuffBaseMap[166][116603].Effect) / 100f);
            badOreArr = SingtonMgr.gameManager.getBadOreArrInnerDis(toHero, ((float)BaseData.SubBuffBaseMap[166][116603].Effect) / 100f);
            // getHurt needs an AttackController, so a temporary GameObject carries one for these
            // instant hits.
            GameObject hurtObj = new GameObject();
            AttackController actCtrl = hurtObj.AddComponent<AttackController>();
            actCtrl.isSkill = true;
            // DamageMult is stored as a percentage in config and divided by 100 here, so 150
            // becomes 1.5.
            actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116601].Effect) / 100;
            actCtrl.setOwner(toHero);
            for (int i = 0; i < badHeroArr.Count; i++)
            {
                badHeroArr[i].getHurt(actCtrl);
                // Each hero hit also gets a movement buff lasting step1Time. Its extra value is 10
                // times the entry 116602 percentage, worked out as (10 * Effect) / 100; a stored
                // 50 gives 5.
                badHeroArr[i].buffManager.addBuff(CommonSkillFactory.createCommonStrongXYMovementBuff(new BuffParam(116602, 0, step1Time), badHeroArr[i], toHero, 10 * ((float)BaseData.SubBuffBaseMap[166][116602].Effect) / 100));
            }

            for (int i = 0; i < badTowerArr.Count; i++)
            {
                badTowerArr[i].getHurt(actCtrl);
            }

            for (int i = 0; i < badOreArr.Count; i++)
            {
                badOreArr[i].getHurt(actCtrl);
            }

            // The controller can be destroyed at once because every getHurt call above has already
            // run. The later phases build their own controllers.
            GameObject.Destroy(hurtObj);
            return true;
        };
        buff.effectFunc = () =>
        {
            buff.CurVal += buff.EffectTime;
            // Phase 2 runs once CurVal reaches step1Time. It teleports the caster beside a target
            // and opens a damage zone that lasts 0.8 seconds.
            if (buff.Step == 2 && buff.CurVal >= step1Time)
            {
                buff.Step++;
                // This is the default destination when nothing was collected: one unit above the
                // caster.
                Vector2 toPos = new Vector2(toHero.getRPositionX(), toHero.getRPositionY() + 1);
                HeroBase fateHero = null;
                // A starting distance of 10000 lets any collected hero replace it. On equal
                // distances the hero found first in the list is kept.
                float fateDis = 10000;
                for (int i = 0; i < badHeroArr.Count; i++)
                {
                    // Distances use each hero's position at this tick, not at collection time.
                    // Heroes moved by the phase 1 movement buff are measured where they ended up.
                    float tmpDis = Mathf.Sqrt(Mathf.Pow(toHero.getRPositionX() - badHeroArr[i].getRPositionX(), 2) + Mathf.Pow(toHero.getRPositionY() - badHeroArr[i].getRPositionY(), 2));
                    if (tmpDis < fateDis)
                    {
                        fateHero = badHeroArr[i];
                        fateDis = tmpDis;
                    }
                }

                // Heroes take priority over towers, and towers over ores. For towers and ores the
                // first collected one is used, not the nearest.
                if (fateHero)
                {
                    // Lands one unit to the side of the target: at x - 1 when FaceDir is 1,
                    // otherwise at x + 1. The y coordinate is the target's own.
                    toPos = new Vector2(fateHero.getRPositionX() + (toHero.FaceDir == 1 ? -1 : 1), fateHero.getRPositionY());
                }
                else if (badTowerArr.Count >= 1)
                {
                    toPos = new Vector2(badTowerArr[0].getRPositionX() + (toHero.FaceDir == 1 ? -1 : 1), badTowerArr[0].getRPositionY());
                }
                else if (badOreArr.Count >= 1)
                {
                    toPos = new Vector2(badOreArr[0].getRPositionX() + (toHero.FaceDir == 1 ? -1 : 1), badOreArr[0].getRPositionY());
                }

                // Writing the body position directly moves the caster in one step, with no travel
                // in between.
                toHero.MBody.Pos = toPos;
                toHero.AddAnimation("rifleshoot3-1", false, 2);
                // Three sound cues at 0.2, 0.4 and 0.7 seconds. These match the three delayed hits
                // that contactBeginFunc schedules for each target.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                {
                    AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
                });
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                {
                    AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
                });
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.7f, () =>
                {
                    AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
                });
                // Creates a trigger body that follows the caster. Its ObjectController is given
                // step2Time (0.8 seconds) as its Time.
                GameObject theGameObject = new GameObject();
                ObjectController obj = SingtonMgr.objectFactory.createObject(theGameObject);
                obj.Time = step2Time;
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = theGameObject;
                body.EventDispter = obj;
                body.GravitySacel = 0;
                body.IsStatic = false;
                body.Pos = toHero.MBody.Pos;
                ShapeInfo shape = new ShapeInfo();
                shape.type = ShapeType.Rect;
                shape.isTrigger = true;
                // The trigger box is 1.5 times the caster's body width and height (0.5 * 3).
                shape.width = 0.5f * toHero.bodyW * 3;
                shape.height = 0.5f * toHero.bodyH * 3;
                // The body is given the bullet category bit and the hero mask bit. The contact
                // callback still branches on the Hero, Tower and Ore tags.
                shape.categoryBit = Constant.BulletBit;
                shape.maskBit = Constant.HeroBit;
                body.createShape(shape);
                obj.MBody = body;
                // Moves the zone back onto the caster on every update, so it travels with them.
                obj.updateFunc = (float time) =>
                {
                    body.Pos = toHero.MBody.Pos;
                };
                obj.contactBeginFunc = (info) =>
                {
                    // Contact info may list the two bodies in either order, so this picks
                    // whichever body is not the zone.
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    // Bodies with no GameObject are skipped before any controller is created for
                    // them.
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    // One controller per contact is shared by the three delayed hits. It is
                    // destroyed at 0.71 seconds, just after the last hit at 0.7.
                    GameObject hurtObj = new GameObject();
                    AttackController actCtrl = hurtObj.AddComponent<AttackController>();
                    actCtrl.isSkill = true;
                    actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116604].Effect) / 100;
                    actCtrl.setOwner(toHero);
                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        // Heroes are compared against toHero's team, while the tower and ore
                        // branches below compare against fromHero's team.
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            // Adds the 116695 buff on contact; contactEndFunc ends it when the
                            // hero leaves the zone.
                            otherHero.buffManager.addBuff(CommonSkillFactory.createCommonFloatBuff(new BuffParam(116695, 1, 2), otherHero, toHero));
                            // Each delayed hit checks Alive at the moment it fires, so a target
                            // killed by an earlier hit takes no more damage.
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                            {
                                if (otherHero.Alive)
                                {
                                    otherHero.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                            {
                                if (otherHero.Alive)
                                {
                                    otherHero.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.7f, () =>
                            {
                                if (otherHero.Alive)
                                {
                                    otherHero.getHurt(actCtrl);
                                }
                            });
                        }
                    }
                    else if (other.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = other.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != (int)fromHero.TeamId)
                        {
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                            {
                                if (tower.Alive)
                                {
                                    tower.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                            {
                                if (tower.Alive)
                                {
                                    tower.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.7f, () =>
                            {
                                if (tower.Alive)
                                {
                                    tower.getHurt(actCtrl);
                                }
                            });
                        }
                    }
                    else if (other.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = other.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != (int)fromHero.TeamId)
                        {
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                            {
                                if (ore.Alive)
                                {
                                    ore.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                            {
                                if (ore.Alive)
                                {
                                    ore.getHurt(actCtrl);
                                }
                            });
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.7f, () =>
                            {
                                if (ore.Alive)
                                {
                                    ore.getHurt(actCtrl);
                                }
                            });
                        }
                    }

                    // This destroy is scheduled whichever tag matched, so the controller is freed
                    // even when no target qualified.
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.71f, () =>
                    {
                        GameObject.Destroy(hurtObj);
                    });
                };
                // Leaving the zone ends the 116695 buff on enemy heroes only. Towers and ores are
                // never given that buff.
                obj.contactEndFunc = (info) =>
                {
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            otherHero.buffManager.endBuffByType(116695);
                        }
                    }
                };
            }
            else if (buff.Step == 3 && buff.CurVal >= step1Time + step2Time + .05f)
            {
                // Phase 3 runs once CurVal reaches 0.2 + 0.8 + 0.05 = 1.05 seconds, 0.05 after the
                // phase 2 zone's 0.8-second Time has run out.
                buff.Step++;
                toHero.AddAnimation("rifleshoot3-2", false, 2);
                AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
                // Skin 198 has its own effect prefab; every other skin uses the default one.
                string effectName = "Effect_skill2_wolvesDoc192";
                if (toHero.SkinId == 198)
                {
                    effectName = "Effect_skill2_wolvesDoc198";
                }

                GameObject gameObject = SingtonMgr.effectFactory.createEffect(effectName);
                // Parented to rotateNode at a fixed local offset and a 30-degree tilt. Taking the
                // absolute value of the scale makes both axes positive.
                gameObject.transform.parent = toHero.rotateNode;
                gameObject.transform.localPosition = new Vector3(-.16f, .11f);
                Quaternion ro = Quaternion.Euler(0, 0, 30);
                gameObject.transform.localRotation = ro;
                Vector3 temp = gameObject.transform.localScale;
                temp.x = Mathf.Abs(temp.x);
                temp.y = Mathf.Abs(temp.y);
                gameObject.transform.localScale = temp;
                // Launches at 30 degrees with speed 20. That gives x = FaceDir * 20 * cos 30° ≈
                // FaceDir * 17.32 and y = 20 * sin 30° = 10.
                float speedX = toHero.FaceDir * 20f * Mathf.Cos(30 / 180f * Mathf.PI);
                float speedY = 20 * Mathf.Sin(30 / 180f * Mathf.PI);
                toHero.setVelocity(new Vector2(speedX, speedY));
                // Velocity is cleared after 0.2 seconds. With gravity at 0, the lunge covers about
                // 3.46 units horizontally and 2 units vertically.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, toHero.resetXYSpeed);
                GameObject theGameObject = new GameObject();
                ObjectController obj = SingtonMgr.objectFactory.createObject(theGameObject);
                // This zone lasts step3Time (0.4 seconds), from 1.05 up to the 1.45-second end of
                // the buff.
                obj.Time = step3Time;
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = theGameObject;
                body.EventDispter = obj;
                body.GravitySacel = 0;
                body.IsStatic = false;
                body.Pos = toHero.MBody.Pos;
                ShapeInfo shape = new ShapeInfo();
                shape.type = ShapeType.Rect;
                shape.isTrigger = true;
                shape.width = 0.5f * toHero.bodyW * 3;
                shape.height = 0.5f * toHero.bodyH * 3;
                shape.categoryBit = Constant.BulletBit;
                shape.maskBit = Constant.HeroBit;
                body.createShape(shape);
                obj.MBody = body;
                obj.updateFunc = (float time) =>
                {
                    body.Pos = toHero.MBody.Pos;
                };
                obj.contactBeginFunc = (info) =>
                {
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    GameObject hurtObj = new GameObject();
                    AttackController actCtrl = hurtObj.AddComponent<AttackController>();
                    actCtrl.isSkill = true;
                    // The percentage from entry 116605 sets the lunge hit damage, divided by 100
                    // like the other multipliers.
                    actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116605].Effect) / 100;
                    actCtrl.setOwner(toHero);
                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            // Enemy heroes are hit once straight away. They then get the 116695
                            // buff and a 0.15-second movement buff whose values are 0.8 of the
                            // lunge velocity, about FaceDir * 13.86 and 8.
                            otherHero.getHurt(actCtrl);
                            otherHero.buffManager.addBuff(CommonSkillFactory.createCommonFloatBuff(new BuffParam(116695, 1, 2), otherHero, toHero));
                            otherHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXYMovementBuff(new BuffParam(116694, .8f * speedX, .15f), otherHero, toHero, .8f * speedY));
                        }
                    }
                    else if (other.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = other.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != (int)fromHero.TeamId)
                        {
                            tower.getHurt(actCtrl);
                        }
                    }
                    else if (other.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = other.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != (int)fromHero.TeamId)
                        {
                            ore.getHurt(actCtrl);
                        }
                    }

                    // Every hit in this callback happens straight away, so the controller is
                    // destroyed here instead of on a timer.
                    GameObject.Destroy(hurtObj);
                };
                obj.contactEndFunc = (info) =>
                {
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            otherHero.buffManager.endBuffByType(116695);
                        }
                    }
                };
            }

            return true;
        };
        // Undoes the startFunc freeze. It also turns key slots 1 and 2 back on when this is the
        // local user's hero, and clears the stored target fields.
        buff.endFunc = () =>
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.resetXYSpeed();
            toHero.setMoving(false, 0);
            // Key state changes only when the hero's Uid equals AppDelegate.UID.
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }

            // Clears the animation slot used by every SetAnimation and AddAnimation call in this
            // class.
            toHero.ClearAnimation(2);
            HeroController tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                tmpHero.WolvesDocSkillTargetHero = null;
                tmpHero.WolvesDocSkillTargetOre = null;
                tmpHero.WolvesDocSkillTargetTower = null;
            }

            // Adds buff 116693 to the caster for entry 116609's Time, the same length as the
            // window scheduled next.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonNormalAtkPenetrateBuff(new BuffParam(116693, -1, BaseData.SubBuffBaseMap[166][116609].Time), toHero, toHero));
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(BaseData.SubBuffBaseMap[166][116609].Time, () =>
            {
                // If UseSkillStep is still 1 when the window ends, the dispatcher never built
                // stage 2 in the meantime, because casting stage 2 would have set it to 2. The
                // cooldown is then reset with true, and the chain starts again at stage 1.
                if (toHero.UseSkillStep == 1)
                {
                    toHero.getSkillManager().resetSkillTime(true);
                    toHero.UseSkillStep = 0;
                }
            });
            return true;
        };

        return buff;
    }

    /// <summary>
    /// Stage 2 teleports to a stored target and holds a 0.7-second zone that deals two hits per
    /// contact. It then lunges with a 0.2-second zone. Total length is 0.7 + 0.2 + 0.05 = 0.95
    /// seconds, and Step moves from 2 to 3 once CurVal reaches 0.75.
    /// </summary>
    public static BuffBase createWolvesDocSkill2Buff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 116698;
        buff.Effect = 1;
        float step1Time = .7f;
        float step2Time = .2f;
        buff.Time = step1Time + step2Time + .05f;
        buff.EffectTime = .05f;
        buff.Step = 2;
        buff.CurVal = 0;
        buff.startFunc = () =>
        {
            // The destination defaults to the caster's own position. The first live target among
            // the stored hero, tower and ore, checked in that order, overrides it. Casters that
            // are not a HeroController stay where they are.
            Vector2 toPos = toHero.getRPosition();
            HeroController tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                if (tmpHero.WolvesDocSkillTargetHero && tmpHero.WolvesDocSkillTargetHero.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetHero.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetHero.getRPositionY();
                }
                else if (tmpHero.WolvesDocSkillTargetTower && tmpHero.WolvesDocSkillTargetTower.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetTower.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetTower.getRPositionY();
                }
                else if (tmpHero.WolvesDocSkillTargetOre && tmpHero.WolvesDocSkillTargetOre.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetOre.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetOre.getRPositionY();
                }
            }

            // The flash effect is placed at the old position before the caster moves.
            GameObject tmpObj2 = SingtonMgr.effectFactory.createEffect("effect_flash");
            tmpObj2.transform.position = toHero.MBody.Pos;
            toHero.MBody.Pos = toPos;
            toHero.Stop = true;
            toHero.setGravitySacel(0);
            toHero.resetXYSpeed();
            // This buff covers the full 0.95 seconds of stage 2.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(116696, buff.Time), toHero, toHero));
            toHero.SetAnimation("rifleshoot3-3", false, 2);
            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][3]));
            GameObject theGameObject = new GameObject();
            ObjectController obj = SingtonMgr.objectFactory.createObject(theGameObject);
            // The first zone's ObjectController gets step1Time (0.7 seconds) as its Time, and the
            // zone follows the caster.
            obj.Time = step1Time;
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = theGameObject;
            body.EventDispter = obj;
            body.GravitySacel = 0;
            body.IsStatic = false;
            body.Pos = toHero.MBody.Pos;
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = true;
            // The box is 1.5 times the caster's body size, the same as in stage 1.
            shape.width = 0.5f * toHero.bodyW * 3;
            shape.height = 0.5f * toHero.bodyH * 3;
            shape.categoryBit = Constant.BulletBit;
            shape.maskBit = Constant.HeroBit;
            body.createShape(shape);
            obj.MBody = body;
            obj.updateFunc = (float time) =>
            {
                body.Pos = toHero.MBody.Pos;
            };
            obj.contactBeginFunc = (info) =>
            {
                PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                if (other.MGameObject == null)
                {
                    return;
                }

                GameObject hurtObj = new GameObject();
                AttackController actCtrl = hurtObj.AddComponent<AttackController>();
                actCtrl.isSkill = true;
                // The percentage from entry 116606 sets the damage for both hits in this zone.
                actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116606].Effect) / 100;
                actCtrl.setOwner(toHero);
                if (other.MGameObject.CompareTag("Hero"))
                {
                    HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHero.TeamId != (int)toHero.TeamId)
                    {
                        // Enemy heroes get the 116695 buff and two hits: one straight away and one
                        // 0.2 seconds later, both using the same controller.
                        otherHero.buffManager.addBuff(CommonSkillFactory.createCommonFloatBuff(new BuffParam(116695, 1, 2), otherHero, toHero));
                        otherHero.getHurt(actCtrl);
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                        {
                            otherHero.getHurt(actCtrl);
                        });
                    }
                }
                else if (other.MGameObject.CompareTag("Tower"))
                {
                    Tower tower = other.MGameObject.GetComponent<Tower>();
                    if (tower != null && tower.TeamId != (int)fromHero.TeamId)
                    {
                        tower.getHurt(actCtrl);
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                        {
                            tower.getHurt(actCtrl);
                        });
                    }
                }
                else if (other.MGameObject.CompareTag("Ore"))
                {
                    Ore ore = other.MGameObject.GetComponent<Ore>();
                    if (ore != null && ore.TeamId != (int)fromHero.TeamId)
                    {
                        ore.getHurt(actCtrl);
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, () =>
                        {
                            ore.getHurt(actCtrl);
                        });
                    }
                }

                // 0.21 seconds keeps the shared controller alive just past the second hit at 0.2.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.21f, () =>
                {
                    GameObject.Destroy(hurtObj);
                });
            };
            // Ends the 116695 buff when an enemy hero leaves the first zone, the same as in stage
            // 1.
            obj.contactEndFunc = (info) =>
            {
                PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                if (other.MGameObject == null)
                {
                    return;
                }

                if (other.MGameObject.CompareTag("Hero"))
                {
                    HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHero.TeamId != (int)toHero.TeamId)
                    {
                        otherHero.buffManager.endBuffByType(116695);
                    }
                }
            };
            return true;
        };
        buff.effectFunc = () =>
        {
            buff.CurVal += buff.EffectTime;
            // Phase 2 starts once CurVal reaches 0.75, 0.05 after the first zone's 0.7-second
            // Time.
            if (buff.Step == 2 && buff.CurVal >= step1Time + .05f)
            {
                buff.Step++;
                toHero.AddAnimation("rifleshoot3-4", false, 2);
                AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
                string effectName = "Effect_skill2_wolvesDoc192";
                if (toHero.SkinId == 198)
                {
                    effectName = "Effect_skill2_wolvesDoc198";
                }

                GameObject gameObject = SingtonMgr.effectFactory.createEffect(effectName);
                gameObject.transform.parent = toHero.rotateNode;
                // The same 30-degree lunge as stage 1 phase 3, with the effect placed further out
                // from the body.
                gameObject.transform.localPosition = new Vector3(-.422f, .275f);
                Quaternion ro = Quaternion.Euler(0, 0, 30);
                gameObject.transform.localRotation = ro;
                Vector3 temp = gameObject.transform.localScale;
                temp.x = Mathf.Abs(temp.x);
                temp.y = Mathf.Abs(temp.y);
                gameObject.transform.localScale = temp;
                // The same speed 20 at 30 degrees: about FaceDir * 17.32 horizontally and 10
                // vertically, cleared after 0.2 seconds.
                float speedX = toHero.FaceDir * 20f * Mathf.Cos(30 / 180f * Mathf.PI);
                float speedY = 20 * Mathf.Sin(30 / 180f * Mathf.PI);
                toHero.setVelocity(new Vector2(speedX, speedY));
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.2f, toHero.resetXYSpeed);
                GameObject theGameObject = new GameObject();
                ObjectController obj = SingtonMgr.objectFactory.createObject(theGameObject);
                // This zone lasts step2Time (0.2 seconds), running from 0.75 to the 0.95-second
                // end of the buff.
                obj.Time = step2Time;
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = theGameObject;
                body.EventDispter = obj;
                body.GravitySacel = 0;
                body.IsStatic = false;
                body.Pos = toHero.MBody.Pos;
                ShapeInfo shape = new ShapeInfo();
                shape.type = ShapeType.Rect;
                shape.isTrigger = true;
                shape.width = 0.5f * toHero.bodyW * 3;
                shape.height = 0.5f * toHero.bodyH * 3;
                shape.categoryBit = Constant.BulletBit;
                shape.maskBit = Constant.HeroBit;
                body.createShape(shape);
                obj.MBody = body;
                obj.updateFunc = (float time) =>
                {
                    body.Pos = toHero.MBody.Pos;
                };
                obj.contactBeginFunc = (info) =>
                {
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    GameObject hurtObj = new GameObject();
                    AttackController actCtrl = hurtObj.AddComponent<AttackController>();
                    actCtrl.isSkill = true;
                    // The percentage from entry 116607 sets the lunge hit damage.
                    actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116607].Effect) / 100;
                    actCtrl.setOwner(toHero);
                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            otherHero.getHurt(actCtrl);
                            otherHero.buffManager.addBuff(CommonSkillFactory.createCommonFloatBuff(new BuffParam(116695, 1, 2), otherHero, toHero));
                            // Knocks enemy heroes along with 0.8 times the lunge velocity for 0.15
                            // seconds, the same as stage 1.
                            otherHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXYMovementBuff(new BuffParam(116694, .8f * speedX, .15f), otherHero, toHero, .8f * speedY));
                        }
                    }
                    else if (other.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = other.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != (int)fromHero.TeamId)
                        {
                            tower.getHurt(actCtrl);
                        }
                    }
                    else if (other.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = other.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != (int)fromHero.TeamId)
                        {
                            ore.getHurt(actCtrl);
                        }
                    }

                    GameObject.Destroy(hurtObj);
                };
                obj.contactEndFunc = (info) =>
                {
                    PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject == null)
                    {
                        return;
                    }

                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                        if (otherHero.TeamId != (int)toHero.TeamId)
                        {
                            otherHero.buffManager.endBuffByType(116695);
                        }
                    }
                };
            }

            return true;
        };
        // Releases the caster and key slots and clears the stored targets, the same as stage 1's
        // endFunc.
        buff.endFunc = () =>
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.resetXYSpeed();
            toHero.setMoving(false, 0);
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }

            toHero.ClearAnimation(2);
            HeroController tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                tmpHero.WolvesDocSkillTargetHero = null;
                tmpHero.WolvesDocSkillTargetOre = null;
                tmpHero.WolvesDocSkillTargetTower = null;
            }

            // Adds buff 116693 again for entry 116609's Time, the same length as the window
            // scheduled next.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonNormalAtkPenetrateBuff(new BuffParam(116693, -1, BaseData.SubBuffBaseMap[166][116609].Time), toHero, toHero));
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(BaseData.SubBuffBaseMap[166][116609].Time, () =>
            {
                // The window check for stage 3: it resets the cooldown and counter only if
                // UseSkillStep is still 2, meaning the dispatcher did not build stage 3 in the
                // meantime.
                if (toHero.UseSkillStep == 2)
                {
                    toHero.getSkillManager().resetSkillTime(true);
                    toHero.UseSkillStep = 0;
                }
            });
            return true;
        };

        return buff;
    }

    /// <summary>
    /// Stage 3 teleports to a stored target and holds a single 1-second zone with a larger box,
    /// dealing three hits per contact. There is no effectFunc or Step counter: startFunc sets
    /// everything up and endFunc undoes it. endFunc has no window check, because the dispatcher
    /// already wrapped UseSkillStep to 0.
    /// </summary>
    public static BuffBase createWolvesDocSkill3Buff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 1;
        buff.Type = 116697;
        float step1Time = 1f;
        buff.Time = step1Time;
        buff.startFunc = () =>
        {
            // Chooses the target in the same hero, tower, ore order as stage 2, falling back to
            // the caster's own position.
            Vector2 toPos = toHero.getRPosition();
            HeroController tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                if (tmpHero.WolvesDocSkillTargetHero && tmpHero.WolvesDocSkillTargetHero.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetHero.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetHero.getRPositionY();
                }
                else if (tmpHero.WolvesDocSkillTargetTower && tmpHero.WolvesDocSkillTargetTower.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetTower.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetTower.getRPositionY();
                }
                else if (tmpHero.WolvesDocSkillTargetOre && tmpHero.WolvesDocSkillTargetOre.Alive)
                {
                    toPos.x = tmpHero.WolvesDocSkillTargetOre.getRPositionX();
                    toPos.y = tmpHero.WolvesDocSkillTargetOre.getRPositionY();
                    // Ores whose oreType is 4 move the landing point up by one unit.
                    if (tmpHero.WolvesDocSkillTargetOre.oreType == 4)
                    {
                        toPos.y += 1;
                    }
                }
            }

            // The flash effect marks the starting position before the teleport.
            GameObject tmpObj2 = SingtonMgr.effectFactory.createEffect("effect_flash");
            tmpObj2.transform.position = toHero.MBody.Pos;
            toHero.MBody.Pos = toPos;
            toHero.Stop = true;
            toHero.setGravitySacel(0);
            toHero.resetXYSpeed();
            // Unlike stages 1 and 2, this BuffParam is given both step1Time and buff.Time, each 1
            // second.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(116696, step1Time, buff.Time), toHero, toHero));
            toHero.SetAnimation("rifleshoot3-5", false, 2);
            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][2]));
            // A second sound cue at 0.4 seconds, lined up with the second scheduled hit.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
            {
                AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[71][4]));
            });
            GameObject theGameObject = new GameObject();
            ObjectController obj = SingtonMgr.objectFactory.createObject(theGameObject);
            obj.Time = step1Time;
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = theGameObject;
            body.EventDispter = obj;
            body.GravitySacel = 0;
            body.IsStatic = false;
            body.Pos = toHero.MBody.Pos;
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = true;
            // The box is 2 times the caster's body size (0.5 * 4), larger than the 1.5 times used
            // in the earlier stages.
            shape.width = 0.5f * toHero.bodyW * 4;
            shape.height = 0.5f * toHero.bodyH * 4;
            shape.categoryBit = Constant.BulletBit;
            shape.maskBit = Constant.HeroBit;
            body.createShape(shape);
            obj.MBody = body;
            obj.updateFunc = (float time) =>
            {
                body.Pos = toHero.MBody.Pos;
            };
            obj.contactBeginFunc = (info) =>
            {
                PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                if (other.MGameObject == null)
                {
                    return;
                }

                GameObject hurtObj = new GameObject();
                AttackController actCtrl = hurtObj.AddComponent<AttackController>();
                actCtrl.isSkill = true;
                // The percentage from entry 116608 sets the damage for all three hits.
                actCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap[166][116608].Effect) / 100;
                actCtrl.setOwner(toHero);
                if (other.MGameObject.CompareTag("Hero"))
                {
                    HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHero.TeamId != (int)toHero.TeamId)
                    {
                        otherHero.buffManager.addBuff(CommonSkillFactory.createCommonFloatBuff(new BuffParam(116695, 1, 2), otherHero, toHero));
                        otherHero.getHurt(actCtrl);
                        // Hits land at 0, 0.4 and 0.6 seconds. The last one also ends the 116695
                        // buff, so it is removed even if the hero stays inside the zone.
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                        {
                            otherHero.getHurt(actCtrl);
                        });
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.6f, () =>
                        {
                            otherHero.getHurt(actCtrl);
                            otherHero.buffManager.endBuffByType(116695);
                        });
                    }
                }
                else if (other.MGameObject.CompareTag("Tower"))
                {
                    Tower tower = other.MGameObject.GetComponent<Tower>();
                    if (tower != null && tower.TeamId != (int)fromHero.TeamId)
                    {
                        tower.getHurt(actCtrl);
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                        {
                            tower.getHurt(actCtrl);
                        });
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.6f, () =>
                        {
                            tower.getHurt(actCtrl);
                        });
                    }
                }
                else if (other.MGameObject.CompareTag("Ore"))
                {
                    Ore ore = other.MGameObject.GetComponent<Ore>();
                    if (ore != null && ore.TeamId != (int)fromHero.TeamId)
                    {
                        ore.getHurt(actCtrl);
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.4f, () =>
                        {
                            ore.getHurt(actCtrl);
                        });
                        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.6f, () =>
                        {
                            ore.getHurt(actCtrl);
                        });
                    }
                }

                // 0.61 seconds keeps the shared controller alive just past the last hit at 0.6.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(.61f, () =>
                {
                    GameObject.Destroy(hurtObj);
                });
            };
            // Leaving the zone before 0.6 seconds ends the 116695 buff early, while the scheduled
            // hits still fire.
            obj.contactEndFunc = (info) =>
            {
                PhysicsBody other = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                if (other.MGameObject == null)
                {
                    return;
                }

                if (other.MGameObject.CompareTag("Hero"))
                {
                    HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHero.TeamId != (int)toHero.TeamId)
                    {
                        otherHero.buffManager.endBuffByType(116695);
                    }
                }
            };
            return true;
        };
        // Releases the caster and clears the targets. There is no 116693 buff and no window check,
        // because the chain has finished.
        buff.endFunc = () =>
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.resetXYSpeed();
            toHero.setMoving(false, 0);
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }

            toHero.ClearAnimation(2);
            HeroController tmpHero = toHero as HeroController;
            if (tmpHero)
            {
                tmpHero.WolvesDocSkillTargetHero = null;
                tmpHero.WolvesDocSkillTargetOre = null;
                tmpHero.WolvesDocSkillTargetTower = null;
            }

            return true;
        };
        return buff;
    }

    /// <summary>
    /// A passive buff. At start it creates hidden blade effects around the hero. On each tick while
    /// WolvesDocBloodKnifeFly is set, it fires one blade at the nearest enemy. For heroes that are
    /// not a HeroController, both functions do nothing.
    /// </summary>
    public static BuffBase createWolvesDocBeSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 1;
        buff.Type = 116701;
        // The first tick comes after 0.05 seconds, and later ticks follow every entry 116703 Time.
        buff.DelayTime = .05f;
        buff.EffectTime = BaseData.SubBuffBaseMap[167][116703].Time;
        // The cast is done once at creation and shared by both closures; a null result turns off
        // all of their work.
        HeroController tmpHero = toHero as HeroController;
        buff.startFunc = () =>
        {
            if (tmpHero)
            {
                // Six fixed local offsets, one per blade slot. The loop indexes this list by blade
                // number, so entry 116701's Effect count must not be more than 6.
                List<Vector2> recordPosArr = new List<Vector2>();
                recordPosArr.Add(new Vector2(-.54f, 1.06f));
                recordPosArr.Add(new Vector2(-.83f, .23f));
                recordPosArr.Add(new Vector2(-.84f, -.46f));
                recordPosArr.Add(new Vector2(.24f, .78f));
                recordPosArr.Add(new Vector2(.55f, .13f));
                recordPosArr.Add(new Vector2(.33f, -.42f));
                // Replaces the hero's blade list on every start. List order matches slot order,
                // and effectFunc indexes into it.
                tmpHero.WolvesDocBeSkillBloodKnifeArr = new List<GameObject>();
                string effName = "Effect_bloodKnife_wolvesDoc192_";
                if (toHero.SkinId == 198)
                {
                    effName = "Effect_bloodKnife_wolvesDoc198_";
                }
                // Entry 116701's Effect sets how many blades are created.
                for (int i = 0; i < BaseData.SubBuffBaseMap[167][116701].Effect; i++)
                {
                    // Random.Range with int bounds leaves out the upper bound, so num is 1, 2 or
                    // 3. This picks a prefab name ending in 1, 2 or 3.
                    int num = UnityEngine.Random.Range(1, 4);
                    GameObject bloodKnifeObj = SingtonMgr.effectFactory.createEffect(effName + num);
                    bloodKnifeObj.transform.parent = toHero.rotateNode;
                    bloodKnifeObj.transform.localPosition = recordPosArr[i];
                    tmpHero.WolvesDocBeSkillBloodKnifeArr.Add(bloodKnifeObj);
                    // Blades are created hidden; this buff only ever hides them again, in
                    // effectFunc.
                    bloodKnifeObj.SetActive(false);
                }
            }

            return true;
        };

        buff.effectFunc = () =>
        {
            // Fires at most one blade per tick, and only while WolvesDocBloodKnifeFly is true.
            if (tmpHero && tmpHero.WolvesDocBloodKnifeFly)
            {
                // The search radius is entry 116707's Effect divided by 100, measured from this
                // hero.
                HeroBase target = SingtonMgr.gameManager.getBadHeroNearestInnerDis(tmpHero, tmpHero, ((float)BaseData.SubBuffBaseMap[167][116707].Effect) / 100);
                if (target)
                {
                    tmpHero.createWolvesDocBloodKnifeAtk(target);
                    // The count is lowered before it is used as an index, so
                    // WolvesDocBloodKnifeNum must be between 1 and the list length. With 3 blades,
                    // the shots hide slots 2, 1 and then 0, in reverse of creation order.
                    tmpHero.WolvesDocBloodKnifeNum--;
                    // Unity's bool check also treats a destroyed GameObject as false, so a blade
                    // that is already gone is skipped.
                    if (tmpHero.WolvesDocBeSkillBloodKnifeArr[tmpHero.WolvesDocBloodKnifeNum])
                    {
                        tmpHero.WolvesDocBeSkillBloodKnifeArr[tmpHero.WolvesDocBloodKnifeNum].SetActive(false);
                    }

                    // When the last blade has been fired, flying stops and the 116706 buff is
                    // removed.
                    if (tmpHero.WolvesDocBloodKnifeNum == 0)
                    {
                        tmpHero.WolvesDocBloodKnifeFly = false;
                        tmpHero.buffManager.endBuffByType(116706);
                    }
                    else
                    {
                        // Otherwise buff 116706 is added again with a value of remaining blades
                        // times the entry 116706 percentage, plus 600 as its third BuffParam
                        // argument. For example, 2 blades with a stored 10 gives 0.2.
                        tmpHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(116706, tmpHero.WolvesDocBloodKnifeNum * ((float)BaseData.SubBuffBaseMap[167][116706].Effect) / 100, 600), tmpHero, tmpHero));
                    }
                }
            }

            return true;
        };
        return buff;
    }
}
