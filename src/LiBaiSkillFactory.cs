/*
 * Builds the buffs for a three-stage active skill and a passive energy display.
 * createLiBaiSkillBuff reads toHero.UseSkillStep and passes the call to one of three stage
 * builders. The stages are a dash along the aim angle, a hop with a damage circle attached to the
 * body, and a three-line sweep that hurts each enemy hero, tower or ore once. Each stage builder
 * first queues a companion buff on toHero.buffManager. It then returns a BuffBase whose startFunc
 * sets the hero's movement, gravity and hit flags and whose endFunc undoes them. Stage tuning is
 * read from BaseData.SubBuffBaseMap[191], where most Effect values are treated as hundredths.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 李白技能工厂
/// </summary>
public class LiBaiSkillFactory
{
    /** 李白技能效果 */
    public static BuffBase createLiBaiSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // libaiHero is null when toHero is another hero type. In that case the energy check is
        // skipped, but a stage buff is still returned.
        LiBaiHero libaiHero = toHero as LiBaiHero;
        // Step 0 selects the dash, step 1 the hop, and every other value, negatives included, the
        // sweep. This method never changes UseSkillStep, and it passes val on as 0 in every
        // branch.
        if (toHero.UseSkillStep == 0)
        {
            if (libaiHero)
            {
                libaiHero.CheckLiBaiUseAllSkillEnergy();
            }
            return createLiBaiSkillBuff1(buffParam, toHero, fromHero, 0);
        }
        else if (toHero.UseSkillStep == 1)
        {
            if (libaiHero)
            {
                libaiHero.CheckLiBaiUseAllSkillEnergy();
            }
            return createLiBaiSkillBuff2(buffParam, toHero, fromHero, 0);
        }
        else
        {
            if (libaiHero)
            {
                libaiHero.CheckLiBaiUseAllSkillEnergy();
            }
            return createLiBaiSkillBuff3(buffParam, toHero, fromHero, 0);
        }
    }

    /// <summary>
    /// Dash stage: the hero flies along AttackDeg with gravity off and cannot be hit. If the dash
    /// ends outside the map, the hero is put back where it stood.
    /// </summary>
    public static BuffBase createLiBaiSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var buff = new BuffBase();
        buff.Effect = 1;
        buff.Type = 119101;
        // Time is read after Type is set, so config row 119101 supplies the dash duration.
        buff.Time = BaseData.SubBuffBaseMap[191][buff.Type].Time;
        // This position is captured when the buff is built, not when it starts, so an out-of-map
        // dash snaps back to the position at cast time.
        var lastPos = toHero.MBody.Pos;
        var libaiHero = toHero as LiBaiHero;
        if (libaiHero)
        {
            // Out-of-area checking is off for the whole dash. It stays off until 0.1 s after
            // endFunc has had the chance to restore the position.
            libaiHero.BLiBaiCheckOutArea = false;
        }

        // The companion buff lasts 0.1 s longer than the dash, so it is still on the hero when
        // endFunc runs.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(119299, 1, buff.Time + 0.1f), toHero, toHero));

        buff.startFunc = delegate ()
        {
            toHero.Stop = true;
            toHero.setMoving(false, 0);
            toHero.setGravitySacel(0);
            toHero.resetXYSpeed();
            // Clearing shape 1's mask bits stops that shape from colliding during the dash.
            // endFunc sets it back to Constant.FloorBit.
            toHero.MBody.Shapes[1].MaskBit = 0;
            toHero.CanBeAttack = false;
            toHero.SetAnimation("rifleshoot2_1", false, 2);
            // 0.01745329 converts degrees to radians. With Effect 2000 and AttackDeg 30, the
            // velocity is 20 × (cos 30°, sin 30°), about (17.3, 10).
            float rad = 0.01745329f * toHero.AttackDeg;
            toHero.setVelocity(new Vector2(BaseData.SubBuffBaseMap[191][buff.Type].Effect * 1.0f / 100 * Mathf.Cos(rad), BaseData.SubBuffBaseMap[191][buff.Type].Effect * 1.0f / 100 * Mathf.Sin(rad)));

            // The dash effect appears 0.3 s after start, at the hero's position lowered by half
            // the body height.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.3f, delegate ()
            {
                GameObject effect = SingtonMgr.effectFactory.createEffect(string.Format("Effect_firstSkill_libai{0}", toHero.SkinId));
                effect.transform.position = new Vector3(toHero.getRPositionX(), toHero.getRPositionY() - toHero.bodyH / 2);
            }, 1);
            return true;
        };

        buff.endFunc = delegate ()
        {
            toHero.MBody.Shapes[1].MaskBit = Constant.FloorBit;
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.resetXYSpeed();
            toHero.CanBeAttack = true;
            if (libaiHero)
            {
                // Only the map bounds decide whether the hero is moved back. A dash that ends
                // inside the map keeps its new position.
                if (libaiHero.checkIsOutMap())
                {
                    libaiHero.MBody.Pos = lastPos;
                }
                GameUtil.callFuncAfterDelayTimeInnerBattle(0.1f, () =>
                {
                    libaiHero.BLiBaiCheckOutArea = true;
                });
            }
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Hop stage: the hero is launched upward, with horizontal speed signed against FaceDir. A
    /// circle that follows the hero damages whatever it touches while the buff lasts.
    /// </summary>
    public static BuffBase createLiBaiSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var buff = new BuffBase();
        buff.Effect = 1;
        buff.Time = BaseData.SubBuffBaseMap[191][119103].Time;
        buff.Type = 119103;
        // As in the dash, the companion buff outlasts this stage by 0.1 s.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(119298, 1, buff.Time + 0.1f), toHero, toHero));
        buff.startFunc = delegate ()
        {
            toHero.Stop = true;
            toHero.setMoving(false, 0);
            toHero.resetXYSpeed();
            toHero.CanBeAttack = false;
            toHero.SetAnimation("rifleshoot2_2", false, 2);
            // Horizontal speed comes from row 119103 and vertical speed is three times row
            // 119104's Effect/100. With Effects 1500 and 500, that is 15 sideways against FaceDir
            // and 15 upward.
            toHero.setVelocity(new Vector2(-toHero.FaceDir * BaseData.SubBuffBaseMap[191][119103].Effect * 1.0f / 100, BaseData.SubBuffBaseMap[191][119104].Effect * 1.0f / 100 * 3));

            // The climb is cut off after Time(119103) × Effect(119104) / Effect(119103) seconds: Y
            // velocity is zeroed and gravity doubled. For example, Time 0.6 with Effects 500 and
            // 1500 gives 0.2 s.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(BaseData.SubBuffBaseMap[191][119103].Time * (BaseData.SubBuffBaseMap[191][119104].Effect * 1.0f / BaseData.SubBuffBaseMap[191][119103].Effect), delegate ()
            {
                toHero.setGravitySacel(2);
                toHero.setVelocityY(0);
            }, 1);
            // The radius is row 119105's Effect used as is, without dividing by 100. The circle
            // uses the bullet category, masks heroes, and lives as long as the buff.
            var atkObjCtrl = GameUtil.createObjectCtrlAttachBody(toHero, string.Empty, buff.Time, 0, false, toHero.getRPosition(), ShapeType.Circle, true, BaseData.SubBuffBaseMap[191][119105].Effect, 0, Constant.BulletBit, Constant.HeroBit);
            GameObject effectObj = SingtonMgr.effectFactory.createEffect(string.Format("Effect_secondSkill_libai{0}", toHero.SkinId));
            effectObj.transform.parent = toHero.rotateNode;
            effectObj.transform.localPosition = Vector3.zero;
            if (atkObjCtrl != null)
            {
                atkObjCtrl.updateFunc = delegate (float time)
                {
                    // The circle is re-centred on the hero every update, so the hit area moves
                    // with the hop.
                    atkObjCtrl.MBody.Pos = toHero.getRPosition();
                };
                atkObjCtrl.contactBeginFunc = delegate (ConcactInfo info)
                {
                    // This picks whichever body in the contact is not this hit area.
                    PhysicsBody other = info.Body1.Id == atkObjCtrl.MBody.Id ? info.Body2 : info.Body1;
                    if (other.MGameObject != null)
                    {
                        // The multiplier is row 119102's Effect/100. Every contact begin deals
                        // damage, and this stage keeps no list of targets already hit.
                        GameUtil.takeDamageWithBadGameObject(toHero, other.MGameObject, true, BaseData.SubBuffBaseMap[191][119102].Effect * 1.0f / 100, 0, true);
                    }
                };
                atkObjCtrl.endFunc = delegate ()
                {
                    // The skin effect goes back to the pool when the hit area expires, not when
                    // the buff ends.
                    PoolManager.Instance.RecoveryObj(effectObj, null);
                };
            }
            return true;
        };

        buff.endFunc = delegate ()
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.resetXYSpeed();
            toHero.CanBeAttack = true;
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Sweep stage: three parallel line shapes are cast along AttackDeg from the hero. Each enemy
    /// hero, tower or ore they touch takes one hit.
    /// </summary>
    public static BuffBase createLiBaiSkillBuff3(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var buff = new BuffBase();
        buff.Effect = 1;//大范围攻击不属于一次伤害
        buff.Time = 0.5f;
        buff.Type = 119106;
        // Unlike the other stages, the companion buff ends together with this 0.5 s buff instead
        // of 0.1 s later.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(119297, 1, buff.Time), toHero, toHero));
        buff.startFunc = delegate ()
        {
            toHero.Stop = false;
            toHero.setGravitySacel(0);
            toHero.resetXYSpeed();
            toHero.CanBeAttack = false;
            toHero.setMoving(false, 0);
            toHero.SetAnimation("rifleshoot2_3", false, 2);
            float fShootLengt = BaseData.SubBuffBaseMap[191][119107].Effect * 1.0f / 100;
            float fShootIntevalWidth = BaseData.SubBuffBaseMap[191][119108].Effect * 1.0f / 100;
            GameObject effect = SingtonMgr.effectFactory.createEffect(string.Format("Effect_thirdSkill_libai{0}", toHero.SkinId));
            // The sweep object lives for 1 s, longer than the 0.5 s buff, so hits can still land
            // after endFunc restores the hero.
            ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(effect, true);
            atkObjCtrl.Time = 1;
            atkObjCtrl.Owner = toHero;
            PhysicsBody atkObjBody = PhysicsWorld.Instance.createBody();
            atkObjBody.MGameObject = effect;
            atkObjBody.EventDispter = atkObjCtrl;
            atkObjBody.GravitySacel = 0;
            atkObjBody.IsStatic = false;
            atkObjBody.Pos = toHero.MBody.Pos;
            //上中下 三根线
            List<float> offsetYArr = new List<float>() { 0, -fShootIntevalWidth / 2, fShootIntevalWidth / 2 };
            // The lines sit at Y offsets 0, −w/2 and +w/2 and run from the body origin to length ×
            // (cos, sin) of AttackDeg. With Effects 1200 and 200, that gives three 12-unit lines
            // at offsets 0, −1 and 1.
            for (int i = 0; i < offsetYArr.Count; i++)
            {
                ShapeInfo info = new ShapeInfo();
                info.type = ShapeType.Line;
                info.offsetY = offsetYArr[i];
                info.offsetXp1 = 0;
                info.offsetYp1 = 0;
                info.offsetXp2 = fShootLengt * Mathf.Cos(0.01745329f * toHero.AttackDeg);
                info.offsetYp2 = fShootLengt * Mathf.Sin(0.01745329f * toHero.AttackDeg);
                info.isTrigger = true;
                info.categoryBit = Constant.BulletBit;
                info.maskBit = Constant.HeroBit;
                atkObjBody.createShape(info);
            }
            atkObjCtrl.MBody = atkObjBody;

            // The visual scale is half the sweep length, for example 6 for a 12-unit sweep.
            var fScale = fShootLengt / 2;
            atkObjCtrl.MGameObject.transform.localScale = new Vector3(fScale, fScale, 1);
            atkObjCtrl.MGameObject.transform.localPosition = toHero.MBody.Pos;
            atkObjCtrl.MGameObject.transform.localRotation = Quaternion.Euler(0, 0, toHero.AttackDeg);

            // All three lines of this cast share this list, so a target touched by several lines
            // is hurt only once. Uid is the key for heroes, towers and ores alike.
            List<string> uidArr = new List<string>();
            atkObjCtrl.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other = info.Body1.Id == atkObjCtrl.MBody.Id ? info.Body2 : info.Body1;
                if (other.MGameObject != null)
                {
                    if (other.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hc = other.MGameObject.GetComponent<HeroBase>();
                        // Same-team heroes and any Uid already recorded are skipped.
                        if (hc != null && hc.TeamId != toHero.TeamId && !uidArr.Contains(hc.Uid))
                        {
                            // A temporary GameObject carries the AttackController that getHurt
                            // reads for owner, skill flag and multiplier. It is destroyed right
                            // after the hit.
                            GameObject tmpHero = new GameObject();
                            AttackController atkController = tmpHero.AddComponent<AttackController>();
                            atkController.isSkill = true;
                            // The multiplier is row 119106's Effect/100, the same for heroes,
                            // towers and ores.
                            atkController.DamageMult = BaseData.SubBuffBaseMap[191][119106].Effect * 1.0f / 100;
                            atkController.setOwner(toHero, false);
                            hc.getHurt(atkController, 1);
                            Object.Destroy(tmpHero);
                            uidArr.Add(hc.Uid);
                        }
                    }
                    else if (other.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = other.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != toHero.TeamId && !uidArr.Contains(tower.Uid))
                        {
                            GameObject tmpTower = new GameObject();
                            AttackController atkController = tmpTower.AddComponent<AttackController>();
                            atkController.isSkill = true;
                            atkController.DamageMult = BaseData.SubBuffBaseMap[191][119106].Effect * 1.0f / 100;
                            atkController.setOwner(toHero, false);
                            tower.getHurt(atkController);
                            Object.Destroy(tmpTower);
                            uidArr.Add(tower.Uid);
                        }
                    }
                    else if (other.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = other.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != toHero.TeamId && !uidArr.Contains(ore.Uid))
                        {
                            GameObject tmpOre = new GameObject();
                            AttackController atkController = tmpOre.AddComponent<AttackController>();
                            atkController.isSkill = true;
                            atkController.DamageMult = BaseData.SubBuffBaseMap[191][119106].Effect * 1.0f / 100;
                            atkController.setOwner(toHero, false);
                            ore.getHurt(atkController, 1);
                            Object.Destroy(tmpOre);
                            uidArr.Add(ore.Uid);
                        }
                    }
                }
                return;
            };

            return true;
        };
        buff.endFunc = delegate ()
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.CanBeAttack = true;
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Passive setup: when started on a LiBaiHero, it creates three pairs of hidden energy effects
    /// above the hero. The pairs are appended to EnergyNormalArr and EnergyDarkArr.
    /// </summary>
    public static BuffBase createLiBaiBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var buff = new BuffBase();
        buff.Effect = 1;
        buff.Type = 119201;
        buff.startFunc = delegate ()
            {
                // These are local positions under rotateNode: x −0.3, 0 and 0.3 at height 0.95.
                // The normal and dark effects at the same index share one spot.
                List<Vector3> poses = new List<Vector3>();
                poses.Add(new Vector3(-0.3f, 0.95f, 0));
                poses.Add(new Vector3(0, 0.95f, 0));
                poses.Add(new Vector3(0.3f, 0.95f, 0));
                LiBaiHero libai = toHero as LiBaiHero;
                if (libai)
                {
                    for (int i = 0; i < poses.Count; i++)
                    {
                        GameObject achieve = SingtonMgr.effectFactory.createEffect("effect_energy_libai240");
                        achieve.transform.parent = toHero.rotateNode;
                        achieve.transform.localPosition = poses[i];
                        achieve.SetActive(false);
                        libai.EnergyNormalArr.Add(achieve);

                        GameObject achieve2 = SingtonMgr.effectFactory.createEffect("effect_energy_null_libai240");
                        achieve2.transform.parent = toHero.rotateNode;
                        achieve2.transform.localPosition = poses[i];
                        achieve2.SetActive(false);
                        libai.EnergyDarkArr.Add(achieve2);
                    }
                }
                return true;
            };
        return buff;
    }

}
