/*
 * Builds the buffs for a hero skill with three stages, chosen in turn by a counter on the casting
 * hero. createHMZQSkillBuff reads toHero.UseSkillStep and hands off to the punch stage, the sprint
 * stage or the heavy-hit stage. It advances or resets the counter and tells the local player's UI
 * which stage comes next. Each stage's BuffBase sets the hero's movement and animation flags in
 * startFunc and spawns physics bodies whose ObjectController callbacks hurt or buff enemy heroes,
 * towers and ores. Sizes, speeds, multipliers and durations come from
 * BaseData.SubBuffBaseMap[179], with Effect values usually divided by 100.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Linq;

/// <summary>
/// Stateless factory: every member is static, and each call builds a fresh BuffBase whose lambdas
/// capture that call's heroes and locals.
/// </summary>
public class HMZQSkillFactory
{
	public HMZQSkillFactory ()
	{
	}

	/// <summary>
	/// Example run starting from UseSkillStep 0: the punch runs and the step becomes 1. The next
	/// call runs the sprint and the step becomes 2. The call after that falls to default, runs the
	/// heavy hit and resets the step to 0. Any value other than 0 or 1, including a negative one,
	/// goes to default.
	/// </summary>
	public static BuffBase createHMZQSkillBuff(BuffParam buffParam ,HeroBase toHero, HeroBase fromHero, float val = 0 )
	{
        switch (toHero.UseSkillStep)
        {
            case 0:
                {
                    // Only the first two stages call resetSkillTime before advancing; the third
                    // stage does not.
                    toHero.getSkillManager().resetSkillTime(false, 1);
                    toHero.UseSkillStep++;
                    // The icon event fires only when the caster is the local player, and its
                    // payload is the updated step plus one, so after the punch it carries 2.
                    if (toHero.Uid == AppDelegate.UID)
                    {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange, toHero.UseSkillStep+1));
                    }
                    return createHMZQSkillBuff1(buffParam, toHero, fromHero);
                }
            case 1:
                {
                    toHero.getSkillManager().resetSkillTime(false, 1);
                    toHero.UseSkillStep++;
                    if (toHero.Uid == AppDelegate.UID)
                    {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange, toHero.UseSkillStep + 1));
                    }
                    return createHMZQSkillBuff2(buffParam, toHero, fromHero);
                }
            default:
                {
                    // Resetting here, before dispatching, makes the next call start the cycle
                    // again at the punch.
                    toHero.UseSkillStep = 0;
                    if (toHero.Uid == AppDelegate.UID)
                    {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange, toHero.UseSkillStep + 1));
                    }
                    return createHMZQSkillBuff3(buffParam, toHero, fromHero);
                }  
        }
    }

    //出拳
    public static BuffBase createHMZQSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // The punch buff has a 0.2 s DelayTime and Time 0. The setup below runs at creation, so
        // during the delay the hero is halted and pushed down and nearby enemies are pushed down
        // with it. The fists are created from startFunc.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 117901;
        buffBase.Effect = 1;
        buffBase.DelayTime = 0.2f;
        buffBase.Time = 0;

        // The fist count is the 117903 Effect divided by 90 and floored, so 270 gives 3 and 200
        // gives 2. Below 90 it is 0: no fist gets scheduled, and the float division on the next
        // line yields infinity instead of throwing.
        int smallFistNum = Mathf.FloorToInt((float)BaseData.SubBuffBaseMap[179][117903].Effect / 90f);
        // The 0.5 s fist window is split evenly; with 3 fists each one comes about 0.167 s after
        // the previous one.
        float createSmallFistPerTime = 0.5f / smallFistNum;//创建每个小拳的时间
        float playSkillAniTime = 0.5f;
        // Facing is read once, at creation, so turning during the skill does not change where the
        // fists appear.
        int faceDir = toHero.FaceDir;
        Vector2 heroPos = Vector2.zero;
        // This counter is shared by every small fist callback and by the big fist, and it decides
        // how far forward each one is placed.
        int hadCreateSmallFistCnt = 0;

        // A copy of the delay used to offset the timers set inside startFunc.
        float delayTime = (float)buffBase.DelayTime;

        toHero.Stop = true; ;
        toHero.setMoving(false);
        // Speed limiting stays off until startFunc turns it back on, and the downward velocity of
        // -30 is applied meanwhile.
        toHero.MBody.LimitSpeed = false;
        toHero.setVelocity(new Vector2(0, -30));

        GameObject areaObject = new GameObject();
        ObjectController areaObjectController = SingtonMgr.objectFactory.createObject(areaObject, false);
        // The push-down area lives only as long as the buff delay, 0.2 s.
        areaObjectController.Time = (float)buffBase.DelayTime;
        areaObjectController.Owner = toHero;

        PhysicsBody areaBody = PhysicsWorld.Instance.createBody();
        areaBody.EventDispter = areaObjectController;
        areaBody.MGameObject = areaObject;
        areaBody.GravitySacel = 0;
        areaBody.Pos = toHero.getRPosition();
        areaBody.MObjectController = areaObjectController;

        ShapeInfo areaShapeInfo = new ShapeInfo();
        areaShapeInfo.type = ShapeType.Rect;
        // The trigger is 1.5 times the hero's body size and is on the bullet layer, so it reports
        // contacts only with heroes.
        areaShapeInfo.width = 1.5f * toHero.bodyW;
        areaShapeInfo.height = 1.5f * toHero.bodyH;
        areaShapeInfo.categoryBit = Constant.BulletBit;
        areaShapeInfo.maskBit = Constant.HeroBit;
        areaShapeInfo.isTrigger = true;
        areaBody.createShape(areaShapeInfo);
        areaObjectController.MBody = areaBody;

        // The area stays centred on the caster every update.
        areaObjectController.updateFunc = (float time) =>
        {
            areaBody.Pos = toHero.getRPosition();
        };

        areaObjectController.contactBeginFunc = (ConcactInfo info) =>
        {
            // Either body of the contact may be the area, so the other one is picked by comparing
            // ids.
            PhysicsBody otherBody = info.Body1.Id == areaBody.Id ? info.Body2 : info.Body1;
            if (otherBody.MGameObject == null)
            {
                return;
            }

            if (otherBody.MGameObject.CompareTag("Hero"))
            {
                HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                // Enemy heroes get a -30 Y movement buff lasting the area's Time minus its
                // LifeTime at the moment of contact. Allies and the caster are skipped.
                if (hitHero.TeamId != toHero.TeamId)
                {
                    hitHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongYMovementBuff(
                        new BuffParam(117996, -30, areaObjectController.Time - areaObjectController.LifeTime),hitHero,toHero,0));
                }
            }
        };

        // The self control buff lasts the delay plus the animation time: 0.2 + 0.5 = 0.7 s.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlBuff(
            new BuffParam(117999, 1, (float)buffBase.DelayTime + playSkillAniTime), toHero, toHero, 0));

        AudioUtil.PlayAudioByDis(toHero,
            View.ui.getAudioClip(HeroConfig.SoundResDic[76][2]));
        
        // heroPos is captured here rather than at creation, so every fist and the big fist are
        // placed relative to where the hero stands when the buff starts.
        buffBase.startFunc = () =>
        {
            toHero.MBody.LimitSpeed = true;
            heroPos = toHero.getRPosition();

            toHero.resetXYSpeed();
           
            toHero.SetAnimation("rifleshoot2_1", false, (int)TrackIndex.ATTACK_TRACK);
            toHero.keepAnimation = true;
            // After the 0.5 s animation a second sound plays and the hero is released, while the
            // fist timers scheduled below are still pending.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(playSkillAniTime, () =>
            {
                AudioUtil.PlayAudioByDis(toHero,
                View.ui.getAudioClip(HeroConfig.SoundResDic[76][3]));
                toHero.keepAnimation = false;
                toHero.Stop = false;
            });

            //出现小拳
            var onceSmallFist = new GameUtil.CallFunc(() =>
            {
                string smallFistEffectStr = string.Format("Effect_hmzqAppearEffectBack{0}", toHero.SkinId);
                GameObject smallFistEffect = SingtonMgr.effectFactory.createEffect(smallFistEffectStr);
                ObjectController smallFistController = SingtonMgr.objectFactory.createObject(smallFistEffect, true);
                // Each small fist hitbox lives 0.25 s.
                smallFistController.Time = 0.25f;
                smallFistController.Owner = toHero;

                //创建身体
                PhysicsBody smallFistBody = PhysicsWorld.Instance.createBody();
                smallFistBody.GravitySacel = 0;
                smallFistBody.MGameObject = smallFistEffect;
                smallFistBody.EventDispter = smallFistController;

                ShapeInfo smallFistShapeInfo = new ShapeInfo();
                smallFistShapeInfo.type = ShapeType.Rect;
                // The fist is a square whose side is the 117902 Effect divided by 100, so 150
                // gives 1.5.
                smallFistShapeInfo.width = BaseData.SubBuffBaseMap[179][117902].Effect / 100f;
                smallFistShapeInfo.height = BaseData.SubBuffBaseMap[179][117902].Effect / 100f;
                smallFistShapeInfo.isTrigger = true;
                smallFistShapeInfo.categoryBit = Constant.BulletBit;
                smallFistShapeInfo.maskBit = Constant.HeroBit;
                smallFistBody.createShape(smallFistShapeInfo);
                smallFistController.MBody = smallFistBody;

                // Fist n is placed at heroPos.x + (1.2 + 0.9 * n) * faceDir and 0.22 below the
                // hero. Facing right, the first three fists sit 1.2, 2.1 and 3.0 ahead.
                smallFistBody.Pos = new Vector2((heroPos.x + (1.2f + 0.9f * hadCreateSmallFistCnt) * faceDir),
                    heroPos.y - 0.22f);
                
                // The increment comes after positioning, so the next fist moves one 0.9 step
                // further out.
                hadCreateSmallFistCnt++;

                smallFistController.contactBeginFunc = (ConcactInfo info) => 
                {
                    PhysicsBody hitBody = info.Body1.Id == smallFistBody.Id ? info.Body2 : info.Body1;
                    if (hitBody.MGameObject == null)
                    {
                        return;
                    }

                    // A temporary AttackController carries the damage multiplier, the 117901
                    // Effect divided by 100 (150 gives 1.5). It is created on every contact and
                    // destroyed at the end of the handler whether or not anything was hurt.
                    GameObject attackGameObject = new GameObject();
                    AttackController attackController = attackGameObject.AddComponent<AttackController>();
                    attackController.isSkill = true;
                    attackController.setOwner(toHero);
                    attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117901].Effect / 100;

                    // Only heroes, towers and ores of another team take damage; any other tag is
                    // ignored.
                    if (hitBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hitHero = hitBody.MGameObject.GetComponent<HeroBase>();
                        if (hitHero.TeamId != toHero.TeamId)
                        {
                            hitHero.getHurt(attackController);
                        }
                    }
                    else if (hitBody.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = hitBody.MGameObject.GetComponent<Tower>();
                        if (tower.TeamId != toHero.TeamId)
                        {
                            tower.getHurt(attackController);
                        }
                    }
                    else if (hitBody.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore= hitBody.MGameObject.GetComponent<Ore>();
                        if (ore.TeamId != toHero.TeamId)
                        {
                            ore.getHurt(attackController);
                        }
                    }
                    GameObject.Destroy(attackGameObject);
                };
            });

            //每次的创建
            for (int createTime = 0; createTime < smallFistNum; createTime++)
            {
                // Fist i fires at delayTime + 0.2 + i * createSmallFistPerTime after startFunc
                // runs. With a delay of 0.2 and 3 fists that is 0.4, about 0.567 and about 0.733
                // s.
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(delayTime + 0.2f + createTime * createSmallFistPerTime, onceSmallFist);
            }

            // The big fist fires at delayTime + 0.7, which is 0.9 s. The last small fist always
            // fires before that (at most 0.2 + 0.2 + 0.5 = 0.9 minus one step), so
            // hadCreateSmallFistCnt already equals the fist count here.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(delayTime + 0.7f, () =>
            {
                //出现大拳
                string bigFistEffectStr = string.Format("Effect_hmzqFloorEffectBack{0}", toHero.SkinId);
                GameObject bigFistEffect = SingtonMgr.effectFactory.createEffect(bigFistEffectStr);
                ObjectController bigFistEffectObjectController = SingtonMgr.objectFactory.createObject(bigFistEffect, true);
                // The big fist's lifetime is the 117903 Time.
                bigFistEffectObjectController.Time = (float)BaseData.SubBuffBaseMap[179][117903].Time;
                bigFistEffectObjectController.Owner = toHero;

                PhysicsBody bigFistBody = PhysicsWorld.Instance.createBody();
                // Unlike the small fists, this body is static, not a trigger, and sits on the
                // floor layer. It is masked against heroes and bullets, so it physically blocks
                // them.
                bigFistBody.IsStatic = true;
                bigFistBody.GravitySacel = 0;
                bigFistBody.MGameObject = bigFistEffect;
                bigFistBody.EventDispter = bigFistEffectObjectController;

                ShapeInfo bigFistShapeInfo = new ShapeInfo();
                bigFistShapeInfo.type = ShapeType.Rect;
                bigFistShapeInfo.width = BaseData.SubBuffBaseMap[179][117902].Effect / 100f;
                // Width comes from the 117902 Effect and height from the 117913 Effect, each
                // divided by 100.
                bigFistShapeInfo.height = BaseData.SubBuffBaseMap[179][117913].Effect / 100f;
                bigFistShapeInfo.isTrigger = false;
                bigFistShapeInfo.categoryBit = Constant.FloorBit;
                bigFistShapeInfo.maskBit = Constant.HeroBit + Constant.BulletBit;
                bigFistBody.createShape(bigFistShapeInfo);
                bigFistEffectObjectController.MBody = bigFistBody;

                // It takes the next slot after the last small fist: with 3 fists, facing right, it
                // sits 1.2 + 2.7 = 3.9 ahead and 0.5 above heroPos.
                bigFistBody.Pos = new Vector2((heroPos.x + (1.2f + 0.9f * hadCreateSmallFistCnt) * faceDir),
                    heroPos.y + 0.5f);

                bigFistEffect.transform.position = bigFistBody.Pos;

                Vector2 localScale = bigFistEffect.transform.localScale;
                // The x scale is multiplied by faceDir so the effect mirrors when facing left;
                // both axes use the 117913 Effect divided by 100.
                localScale.x = faceDir * BaseData.SubBuffBaseMap[179][117913].Effect / 100f;
                localScale.y = BaseData.SubBuffBaseMap[179][117913].Effect / 100f;
                bigFistEffect.transform.localScale = localScale;

                // While this is false, the first 0.45 s, touching enemies get knocked back. After
                // the swap below the fist only blocks.
                bool hadBigFistStay = false;
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.45f, () =>
                {
                    // These assignments overwrite the captured bigFistEffectStr and bigFistEffect,
                    // so the body and controller now point at the standing effect, which reuses
                    // the same scale and position.
                    bigFistEffectStr = string.Format("Effect_hmzqFloor{0}", toHero.SkinId);
                    bigFistEffect = SingtonMgr.effectFactory.createEffect(bigFistEffectStr);

                    bigFistEffect.transform.localScale = localScale;
                    bigFistBody.MGameObject = bigFistEffect;
                    bigFistEffect.transform.position = bigFistBody.Pos;
                    bigFistEffectObjectController.MGameObject = bigFistEffect;
                    hadBigFistStay = true;
                });

                // Only contacts that begin during the first 0.45 s knock back, because
                // hadBigFistStay is checked when each contact starts.
                bigFistEffectObjectController.contactBeginFunc = (ConcactInfo info) =>
                {
                    PhysicsBody hitBody = info.Body1.Id == bigFistBody.Id ? info.Body2 : info.Body1;
                    if (hitBody.MGameObject == null)
                    {
                        return;
                    }

                    if (hitBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hitHero = hitBody.MGameObject.GetComponent<HeroBase>();
                        if (hitHero.TeamId != toHero.TeamId && hadBigFistStay==false)
                        {
                            // The hero is pushed away from the fist's centre x: a hero to the
                            // right gets +10 and any other gets -10.
                            if (hitHero.getRPositionX() > bigFistBody.Pos.x)
                            {
                                hitHero.setVelocity(new Vector2(10, 0));
                            }
                            else
                            {
                                hitHero.setVelocity(new Vector2(-10, 0));
                            }
                            // After 0.1 s the push is cancelled and the hero is stunned for the
                            // 117915 Time.
                            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f,() =>
                            {
                                hitHero.resetXYSpeed();
                                hitHero.buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(
                                new BuffParam(117915, 1, BaseData.SubBuffBaseMap[179][117915].Time), hitHero, toHero));
                            });
                        }
                    }
                };
            },1);
            // startFunc returns true, as each stage's start and end callbacks here do.
            return true;
        };

        return buffBase;
    }

    //冲刺
    public static BuffBase createHMZQSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // The sprint lasts the 117907 Time. startFunc launches the hero forward with a hitbox
        // attached, and endFunc stops the hero and steps it back.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 117912;
        buffBase.Effect = 1;
        buffBase.Time = BaseData.SubBuffBaseMap[179][117907].Time;

        // Held outside the lambdas so endFunc can return the same effect object to the pool.
        GameObject sprintEffect = null;

        // 开始
        buffBase.startFunc = () =>
        {
            AudioUtil.PlayAudioByDis(toHero,
               View.ui.getAudioClip(HeroConfig.SoundResDic[76][4]));
            // The self control-and-damage buff covers the whole sprint duration.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(
                new BuffParam(117998, 1, (float)buffBase.Time), toHero, toHero, 0));
            toHero.Stop = true; ;
            toHero.setMoving(false);
            toHero.SetAnimation("rifleshoot2_2", true, (int)TrackIndex.ATTACK_TRACK);
            toHero.keepAnimation = true;
            // The horizontal speed is FaceDir times the 117907 Effect divided by 100, so 1500
            // facing left gives -15.
            toHero.setVelocity(new Vector2(toHero.FaceDir * BaseData.SubBuffBaseMap[179][117907].Effect / 100f, 0));
            sprintEffect = SingtonMgr.effectFactory.createEffect(
                string.Format("Effect_skill2Effect_hmzq{0}", toHero.SkinId)
            );
            // The trail effect is parented to the hero's rotate node so it follows and turns with
            // the hero. Copying lossyScale into localScale after parenting sets the local scale to
            // the world scale it had before being parented.
            sprintEffect.transform.parent = toHero.rotateNode;
            sprintEffect.transform.localPosition = new Vector3(-0.81f, 0.25f, 0);
            sprintEffect.transform.localScale = sprintEffect.transform.lossyScale;
            
            GameObject AreaEffect = new GameObject();
            //考虑到子弹 rayCast 问题，所子弹 noDestoryBehindBullet 时不被销毁, 
            //加一个 tag 就行，然后NewRayCast.cs这个脚本会去ObjectPool中查找出这些对象，过滤一下就可以了.
            AreaEffect.tag = "HitObj";
            ObjectController areaObjectController = SingtonMgr.objectFactory.createObject(AreaEffect, false);
            // The hitbox lives as long as the sprint buff.
            areaObjectController.Time = (float)buffBase.Time;
            areaObjectController.Owner = toHero;

            PhysicsBody areaBody = PhysicsWorld.Instance.createBody();
            areaBody.EventDispter = areaObjectController;
            areaBody.MGameObject = AreaEffect;
            areaBody.GravitySacel = 0;
            areaBody.Pos = toHero.getRPosition();
            areaBody.MObjectController = areaObjectController;

            ShapeInfo areaShapeInfo = new ShapeInfo();
            areaShapeInfo.type = ShapeType.Rect;
            // The 1-wide shape on the bullet layer reports contacts with heroes only.
            areaShapeInfo.width = 1;
            areaShapeInfo.height = BaseData.SubBuffBaseMap[179][117912].Effect / 100f;
            areaShapeInfo.categoryBit = Constant.BulletBit;
            areaShapeInfo.maskBit = Constant.HeroBit;
            areaShapeInfo.isTrigger = true;
            areaBody.createShape(areaShapeInfo);

            ShapeInfo zoomShapeInfo = new ShapeInfo();
            zoomShapeInfo.type = ShapeType.Rect;
            // The second, 2-wide shape on the same body is on the hit-object layer and reports
            // contacts with bullets, props and other hit objects. Both shapes use the 117912
            // Effect divided by 100 as height.
            zoomShapeInfo.width = 2;
            zoomShapeInfo.height = BaseData.SubBuffBaseMap[179][117912].Effect / 100f;
            zoomShapeInfo.categoryBit = Constant.HitObjBit;
            zoomShapeInfo.maskBit = Constant.BulletBit + Constant.PropBit + Constant.HitObjBit;
            zoomShapeInfo.isTrigger = true;
            areaBody.createShape(zoomShapeInfo);

            areaObjectController.MBody = areaBody;

            // The hitbox stays centred on the hero every update.
            areaObjectController.updateFunc = (float time) =>
            {
                areaBody.Pos = toHero.getRPosition();
            };
            areaObjectController.contactBeginFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody = info.Body1.Id == areaBody.Id ? info.Body2 : info.Body1;
                if (otherBody.MGameObject == null)
                {
                    return;
                }

                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    // Enemy heroes take a hit with multiplier 117904 Effect / 100. They then get
                    // an X movement buff at the same speed as the sprint for its remaining time,
                    // so they are carried along with the hero.
                    if (hitHero.TeamId != toHero.TeamId)
                    {
                        GameObject attackGameObject = new GameObject();
                        AttackController attackController = attackGameObject.AddComponent<AttackController>();
                        attackController.isSkill = true;
                        attackController.setOwner(toHero);
                        attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117904].Effect / 100;

                        hitHero.getHurt(attackController);

                        GameObject.Destroy(attackGameObject);
                        
                        hitHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXMovementBuff(
                            new BuffParam(117907, toHero.FaceDir * BaseData.SubBuffBaseMap[179][117907].Effect / 100f,
                            (float)BaseData.SubBuffBaseMap[179][117907].Time - areaObjectController.LifeTime), hitHero, toHero));
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Tower"))
                {
                    Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                    if (hitTower.TeamId != toHero.TeamId)
                    {
                        // Towers and ores take the same hit but are not moved.
                        GameObject attackGameObject = new GameObject();
                        AttackController attackController = attackGameObject.AddComponent<AttackController>();
                        attackController.isSkill = true;
                        attackController.setOwner(toHero);
                        attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117904].Effect / 100;

                        hitTower.getHurt(attackController);

                        GameObject.Destroy(attackGameObject);
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Ore"))
                {
                    Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                    if (hitOre.TeamId != toHero.TeamId)
                    {
                        GameObject attackGameObject = new GameObject();
                        AttackController attackController = attackGameObject.AddComponent<AttackController>();
                        attackController.isSkill = true;
                        attackController.setOwner(toHero);
                        attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117904].Effect / 100;

                        hitOre.getHurt(attackController);

                        GameObject.Destroy(attackGameObject);
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Bullet"))
                {
                    AttackController attackController = otherBody.MGameObject.GetComponent<AttackController>();
                    // Enemy bullets that touch the hitbox are made to explode; bullets with no
                    // owner or from the caster's team are left alone.
                    if (attackController.Owner != null && attackController.Owner.TeamId!=toHero.TeamId)
                    {
                        attackController.OnHitExplode();
                    }
                }
            };
            return true;
        };

        //回调
        buffBase.endFunc = () =>
        {
            // The end callback releases the hero, stops its motion and plays the closing
            // animation.
            toHero.Stop = false;
            toHero.keepAnimation = false;
            toHero.resetXYSpeed();
            toHero.SetAnimation("rifleshoot2_2_1", false, (int)TrackIndex.ATTACK_TRACK);
            Vector2 toHeroShapePos = toHero.MBody.Pos;
            // The body is moved 0.7 back against the facing direction: facing right at x = 10 it
            // ends at 9.3.
            toHeroShapePos.x = toHero.MBody.Pos.x - toHero.FaceDir * 0.7f;
            toHero.MBody.Pos = toHeroShapePos;
			PoolManager.Instance.RecoveryObj(sprintEffect);
            return true;
        };

        return buffBase;
    }


    //重击字弹
    public static BuffBase createHMZQSkillBuff3(BuffParam buffParam ,HeroBase toHero, HeroBase fromHero, float val = 0 )
	{
        // The heavy hit lasts the 117908 Time. startFunc pins the hero in place without gravity
        // and attaches a beam-shaped hitbox. endFunc restores the hero and ends the hitbox.
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = 1;
        buffBase.Time = BaseData.SubBuffBaseMap[179][117908].Time;

        buffBase.Type = 117908;
        // The Contains check keeps 117908 from being added to the shared SingSkillBuffTypeTb
        // collection more than once, however many times this runs.
        if (!CommonSkillFactory.SingSkillBuffTypeTb.Contains(117908))
        {
            CommonSkillFactory.SingSkillBuffTypeTb.Add(117908);
        }

        // Set in startFunc and read in endFunc; it stays null if startFunc never ran, which the
        // null check in endFunc handles.
        ObjectController fireEffectObjectController = null;

        buffBase.startFunc = () =>
        {
            AudioUtil.PlayAudioByDis(toHero,
                View.ui.getAudioClip(HeroConfig.SoundResDic[76][6]));
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(
                new BuffParam(117997, 1, (float)buffBase.Time), toHero, toHero, 0));
            toHero.Stop = true;
            // These two flags are set for the duration and cleared again in endFunc.
            toHero.BCanFlashWhenStop = true;
            toHero.BCanTuisanWhenStop = true;
            toHero.setMoving(false);
            toHero.SetAnimation("rifleshoot2_3", false, (int)TrackIndex.ATTACK_TRACK);
            toHero.keepAnimation = true;

            toHero.resetXYSpeed();

            // Gravity is zeroed so the hero hangs in place during the hit; endFunc sets it back to
            // 1.
            toHero.setGravitySacel(0);

            string fireEffectStr = string.Format("Effect_hmzqFireEffectStart{0}", toHero.SkinId);
            GameObject fireEffectObj = SingtonMgr.effectFactory.createEffect(fireEffectStr);

            //考虑到子弹 rayCast 问题，所子弹 noDestoryBehindBullet 时不被销毁, 
            //加一个 tag 就行，然后NewRayCast.cs这个脚本会去ObjectPool中查找出这些对象，过滤一下就可以了.
            fireEffectObj.tag = "HitObj";

            fireEffectObjectController = SingtonMgr.objectFactory.createObject(fireEffectObj, true);
            fireEffectObjectController.Time = (float) buffBase.Time;
            fireEffectObjectController.Owner = toHero;

            PhysicsBody fireEffectBody = PhysicsWorld.Instance.createBody();
            fireEffectBody.EventDispter = fireEffectObjectController;
            fireEffectBody.MGameObject = fireEffectObj;
            fireEffectBody.GravitySacel = 0;

            // Skin 221 starts with an x offset of 1 instead of 2; after 0.4 s every skin is set to
            // 2 below.
            if (toHero.SkinId == 221)
            {
                fireEffectBody.offsetX = toHero.FaceDir * 1;
            }
            else
            {
                fireEffectBody.offsetX = toHero.FaceDir * 2;
            }
            

            fireEffectBody.offsetY = -0.8f;
            fireEffectBody.MObjectController = fireEffectObjectController;

            // Both shapes share one size: width is the 117910 Effect / 100 and height the 117911
            // Effect / 100. The first reports contacts with heroes; the second, on the hit-object
            // layer, reports bullets, props and hit objects.
            ShapeInfo fireEffectShapeInfo = new ShapeInfo();
            fireEffectShapeInfo.type = ShapeType.Rect;
            fireEffectShapeInfo.width = BaseData.SubBuffBaseMap[179][117910].Effect / 100f;
            fireEffectShapeInfo.height = BaseData.SubBuffBaseMap[179][117911].Effect / 100f;
            fireEffectShapeInfo.isTrigger = true;
            fireEffectShapeInfo.categoryBit = Constant.BulletBit;
            fireEffectShapeInfo.maskBit = Constant.HeroBit;
            fireEffectBody.createShape(fireEffectShapeInfo);

            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Rect;
            shapeInfo.width = (BaseData.SubBuffBaseMap[179][117910].Effect ) / 100f;
            shapeInfo.height = BaseData.SubBuffBaseMap[179][117911].Effect / 100f;
            shapeInfo.categoryBit = Constant.HitObjBit;
            shapeInfo.maskBit = Constant.BulletBit + Constant.PropBit + Constant.HitObjBit;
            shapeInfo.isTrigger = true;
            fireEffectBody.createShape(shapeInfo);

            fireEffectObjectController.MBody = fireEffectBody;
            // The centre sits FaceDir * (width / 2 - 1.5) from the hero, so its back edge is 1.5
            // behind the hero. A width of 8 puts the centre 2.5 ahead, 0.3 above. The update
            // callback repeats this each frame, reading FaceDir afresh.
            fireEffectBody.Pos = new Vector2(toHero.getRPositionX() + toHero.FaceDir * (fireEffectShapeInfo.width / 2 - 1.5f),
                toHero.getRPositionY() + 0.3f);
            fireEffectObjectController.updateFunc = (float time) =>
            {
                fireEffectBody.Pos = new Vector2(toHero.getRPositionX() + toHero.FaceDir * (fireEffectShapeInfo.width / 2 - 1.5f),
                toHero.getRPositionY() + 0.3f);
            };

            Vector3 localScale =  fireEffectObj.transform.localScale;

            // The visual scale is width minus 3.5 on both axes, mirrored on x by FaceDir; a width
            // of 8 gives 4.5.
            localScale.x = toHero.FaceDir * (fireEffectShapeInfo.width - 3.5f);
            localScale.y = fireEffectShapeInfo.width - 3.5f;
            fireEffectObj.transform.localScale = localScale;

            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.4f, () =>
            {
                // The effect switches to its next animation state only when the object has an
                // Animator.
                Animator smallAnim = fireEffectObj.GetComponent<Animator>();
                if (smallAnim != null)
                {
                    int bNextInt = Animator.StringToHash("bNext");
                    smallAnim.SetBool(bNextInt, true);
                }

                fireEffectBody.offsetX = toHero.FaceDir * 2;
            }, 1);

            fireEffectObjectController.contactBeginFunc = (ConcactInfo info) =>
            { 
                PhysicsBody otherBody = info.Body1.Id == fireEffectBody.Id ? info.Body2 : info.Body1;
                if (otherBody.MGameObject == null)
                {
                    return;
                }

                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    // Enemy heroes are restricted for the 117914 Time and given a drain buff of
                    // type 117909. The drain's value is the 117908 Effect / 100, and its times
                    // come from 117908 and 117909. contactEndFunc ends it by that type.
                    if (hitHero.TeamId != toHero.TeamId)
                    {
                        hitHero.buffManager.addBuff(CommonSkillFactory.createCommonRestrictionBuff(
                            new BuffParam(117914, 1, BaseData.SubBuffBaseMap[179][117914].Time), hitHero, toHero));
                        hitHero.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodBuff(
                            new BuffParam(117909, 
                                ((float)BaseData.SubBuffBaseMap[179][117908].Effect) / 100, 
                                BaseData.SubBuffBaseMap[179][117908].Time, 
                                BaseData.SubBuffBaseMap[179][117909].Time), hitHero, toHero));
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Tower"))
                {
                    Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                    if (hitTower.TeamId != toHero.TeamId)
                    { 
                        // getHurtNum counts overlaps. Only the first one (count 0) installs the
                        // periodic damage controller, so a tower already being hit is not given a
                        // second one.
                        if (hitTower.getHurtNum == 0)
                        {
                            GameObject attackGameObject = new GameObject();
                            AttackController attackController = attackGameObject.AddComponent<AttackController>();
                            attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117908].Effect / 100f;
                            attackController.isSkill = true;
                            attackController.setOwner(toHero);
                            hitTower.SetDurativeAttackCtrl(attackController, (float)BaseData.SubBuffBaseMap[179][117909].Time);
                        }
                        hitTower.getHurtNum++;
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Ore"))
                {
                    Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                    if (hitOre.TeamId != toHero.TeamId)
                    {
                        // Ores follow the same first-overlap rule as towers, with the multiplier
                        // from 117908 and timing from 117909.
                        if (hitOre.getHurtNum == 0)
                        {
                            GameObject attackGameObject = new GameObject();
                            AttackController attackController = attackGameObject.AddComponent<AttackController>();
                            attackController.DamageMult = (float)BaseData.SubBuffBaseMap[179][117908].Effect / 100f;
                            attackController.setOwner(toHero);
                            attackController.isSkill = true;
                            hitOre.SetDurativeAttackCtrl(attackController, (float)BaseData.SubBuffBaseMap[179][117909].Time);
                        }
                        hitOre.getHurtNum++;
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Bullet"))
                {
                    AttackController attackController = otherBody.MGameObject.GetComponent<AttackController>();
                    // As in the sprint, enemy bullets touching the beam are made to explode.
                    if (attackController.Owner != null && attackController.Owner.TeamId != toHero.TeamId)
                    {
                        attackController.OnHitExplode();
                    }
                }
            };

            // When a contact ends, the effect it started is removed: the drain buff for heroes and
            // the periodic damage for towers and ores.
            fireEffectObjectController.contactEndFunc = (ConcactInfo info) =>
            {
                PhysicsBody otherBody = info.Body1.Id == fireEffectBody.Id ? info.Body2 : info.Body1;
                if (otherBody.MGameObject == null)
                {
                    return;
                }

                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHero.TeamId != toHero.TeamId)
                    {
                        hitHero.buffManager.endBuffByType(117909);
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Tower"))
                {
                    Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                    if (hitTower.TeamId != toHero.TeamId)
                    {
                        hitTower.RemoveDurativeAttackCtrl();
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Ore"))
                {
                    Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                    if (hitOre.TeamId != toHero.TeamId)
                    {
                        hitOre.RemoveDurativeAttackCtrl();
                    }
                }
            };

            return true;
        };

        buffBase.endFunc = () =>
        {
            // These assignments undo the flags set in startFunc.
            toHero.Stop = false;
            toHero.BCanFlashWhenStop = false;
            toHero.BCanTuisanWhenStop = false;
            toHero.keepAnimation = false;
            toHero.setGravitySacel(1);

            if (fireEffectObjectController!=null)
            {
                // Setting Time to 0 ends the hitbox's lifetime as soon as the buff ends, even if
                // that happens before the full duration.
                fireEffectObjectController.Time = 0;
            }
            return true;
        };
        return buffBase;
    }

    //重击自己
    public static BuffBase createHMZQSkillBeBuff(BuffParam buffParam ,HeroBase toHero, HeroBase fromHero, float val = 0 )
	{
        // Builds a buff of type 118004 whose Effect comes from table 180 instead of 179; it has no
        // start or end callbacks.
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 118004;
        buffBase.Effect = BaseData.SubBuffBaseMap[180][118004].Effect;

        return buffBase;
    }

}
