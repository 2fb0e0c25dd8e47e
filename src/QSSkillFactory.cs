/*
 * Builds one skill whose casts alternate on the hero's UseSkillStep. createQSSkillBuff grants two
 * add-blood buffs, flips the step, resets the skill timer, plays a sound and delegates to one of
 * two casts. createQSSkillBuff1 gives a speed-up buff and fires a steered bullet that chains
 * between enemy heroes. createQSSkillBuff2 places a sensor on the hero that hits each entering
 * enemy once, then hits every enemy still inside on each tick. The contact callbacks and the
 * returned buff's effect and end functions share state through captured locals.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

//青衫skill
class QSSkillFactory
{
    /// <summary>
    /// Both add-blood buffs use Effect/100 and the Time of entry 113202 in table 132. One comes
    /// from the normal-attack factory and one from the skill-attack factory; bQSAttackCrite is set
    /// on every cast.
    /// </summary>
    public static BuffBase createQSSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        toHero.bQSAttackCrite = true;

        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerByNormalAtkBuff(
            new BuffParam((int) BuffType.DT_OWN_ADDBLOOD,
                BaseData.SubBuffBaseMap[132][113202].Effect/100f, (float) BaseData.SubBuffBaseMap[132][113202].Time),
            toHero, toHero));
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBySkillAtkBuff(
            new BuffParam((int) BuffType.DT_OWN_ADDBLOOD,
                BaseData.SubBuffBaseMap[132][113202].Effect/100f, (float) BaseData.SubBuffBaseMap[132][113202].Time),
            toHero, toHero));

        // Step 0 sets the next step to 1, calls resetSkillTime(false, 1) and plays sound [53][2].
        // Any other step returns to 0, calls resetSkillTime(true, 1) and plays sound [53][3].
        // Casts therefore run cast 1, cast 2, cast 1, and so on.
        if (toHero.UseSkillStep == 0)
        {
            toHero.UseSkillStep = 1;
            toHero.getSkillManager().resetSkillTime(false,1);
            AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[53][2]));
            //技能1 向后闪烁+子弹
            return createQSSkillBuff1(buffParam, toHero, fromHero, val);
        }
        else
        {
            toHero.UseSkillStep = 0;
            toHero.getSkillManager().resetSkillTime(true,1);
            AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[53][3]));
            //技能2 转圈
            return createQSSkillBuff2(buffParam, toHero, fromHero, val);
        }
    }

    
    
    
    /// <summary>
    /// The returned buff's Time, taken from the Effect of entry 113104, also becomes the bullet's
    /// lifetime. Its 0.01 effect ticks steer the bullet toward badHero.
    /// </summary>
    public static BuffBase createQSSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        //添加位移buff
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(
            new BuffParam((int) BuffType.DT_QS_SPEED_UP_BUFF,
                BaseData.SubBuffBaseMap[131][113105].Effect/100f, (float) BaseData.SubBuffBaseMap[131][113105].Time),
            toHero, toHero));
        
        //播放技能动画
        toHero.SetAnimation("rifleshoot2",false);

        
        
        var buffBase = new BuffBase()
        {
            Type = (int) BuffType.DT_QS_SENSOR_MONSTER,
            Time = BaseData.SubBuffBaseMap[131][113104].Effect,
            EffectTime = 0.01f
        };

        // atkBadHeroNum is 1 before any hit and goes up after each enemy hit. The lambdas capture
        // it and badHero, so a hit in contactBeginFunc retargets the steering in effectFunc.
        int atkBadHeroNum = 1;
        // The first target is the nearest enemy hero within 10 of fromHero.
        var badHero = SingtonMgr.gameManager.getBadHeroNearestInnerDis(fromHero, fromHero, 10f);

        //添加子弹
        string atkRes = "skillBullet_qs143";
        // Skins 145 and 194 swap the bullet resource.
        if (toHero.SkinId == 145)
        {
            atkRes = "skillBullet_qs145";
        }
        else if (toHero.SkinId == 194)
        {
            atkRes = "skillBullet_qs191";
        }
        var atkObj = SingtonMgr.effectFactory.createEffect(atkRes);
        var scale = atkObj.transform.localScale;
        scale.x = 3;
        scale.y = 3;
        atkObj.transform.localScale = scale;
        var atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Time = buffBase.Time;
        var atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.IsStatic = false;
        atkBody.Pos = toHero.getRPosition();
        var shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Circle;
        shapeInfo.isTrigger = true;
        shapeInfo.radius = 0.2f;
        shapeInfo.categoryBit = Constant.BulletBit;
        // A radius 0.2 trigger in BulletBit whose mask adds HeroBit, HitObjBit and HitSkillObjBit
        // together.
        shapeInfo.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(shapeInfo); 
        atkObjCtrl.MBody = atkBody;
        
        
        // Every contact with a body that has a game object builds a temporary AttackController and
        // destroys it at the end, whether it was used or not. The first enemy gets a DamageMult of
        // Effect/100 from entry 113101; later enemies get that of entry 113102.
        atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            var anotherBody = (info.Body1.Id == atkBody.Id) ? info.Body2 : info.Body1;
            if (anotherBody.MGameObject)
            {
                var atkObj1 = new GameObject();
                var attackCtr1 = atkObj1.AddComponent<AttackController>();
                attackCtr1.setOwner(toHero, false);
                attackCtr1.isSkill = true;
                attackCtr1.DamageMult = (atkBadHeroNum == 1)
                    ? (float) BaseData.SubBuffBaseMap[131][113101].Effect / 100
                    : (float) BaseData.SubBuffBaseMap[131][113102].Effect / 100;
                if (anotherBody.MGameObject.CompareTag("Hero"))
                {
                    var otherHc = anotherBody.MGameObject.GetComponent<HeroBase>();
                    if (otherHc != null && toHero.TeamId != otherHc.TeamId)
                    {
                        otherHc.getHurt(attackCtr1);
                        otherHc.buffManager.addBuff(
                            CommonSkillFactory.createCommonDizzinessBuff(
                                new BuffParam((int) BuffType.DT_QS_DIZZINESS, 1,
                                    (float) BaseData.SubBuffBaseMap[131][113103].Time),
                                otherHc, fromHero));
                        // With a limit of 3 in entry 113104, the hits raise the count to 2, 3 and
                        // 4, and the bullet stops only at 4, so three enemies are hit. Until then
                        // the target becomes the enemy nearest the one just hit, within Effect/100
                        // of entry 113110.
                        atkBadHeroNum++;
                        if (atkBadHeroNum > BaseData.SubBuffBaseMap[131][113104].Effect)
                        {
                            atkObjCtrl.Time = 0;
                            toHero.buffManager.endBuffByType((int) BuffType.DT_QS_SENSOR_MONSTER);
                        }
                        else
                        {
                            //获得最近的敌方英雄
                            badHero = SingtonMgr.gameManager
                                .getBadHeroNearestInnerDis(fromHero, otherHc,
                                    BaseData.SubBuffBaseMap[131][113110].Effect/100f);
                        }
                    }
                }

                else if (anotherBody.MGameObject.CompareTag("HitObj"))
                {
                    // A HitObj whose controller has an enemy owner stops the bullet at once: its
                    // Time is set to 0 and the sensor buff is ended. A HitObj with no controller
                    // or owner, or one owned by the same team, changes nothing.
                    var contrl = anotherBody.MObjectController;
                    if (contrl != null && contrl.Owner != null && toHero.TeamId != contrl.Owner.TeamId)
                    {
                        atkObjCtrl.Time = 0;
                        toHero.buffManager.endBuffByType((int) BuffType.DT_QS_SENSOR_MONSTER);
                    }
                }

                Object.Destroy(atkObj1);
            }
        };
        
        
        


        // Vector2.Angle returns 0 to 180 degrees with no sign, so the angle is negated when the
        // target is below the bullet. Example: a target straight below gives 90, then -90, and a
        // velocity of (0, -15). The sprite is turned to the same angle.
        buffBase.effectFunc = () =>
        {
            if (badHero && badHero.Alive && !badHero.Hide)
            {
                var badPos = badHero.getRPosition();
                var myPos = atkBody.Pos;
                var curAngel = 0f;
                var dirPos = badPos - myPos;

                var angle = Vector2.Angle(dirPos, Vector2.right);
                if (badPos.y < atkBody.Pos.y)
                {
                    angle = -angle;
                }

                curAngel = angle;
                var dir = Mathf.Deg2Rad * curAngel;
                atkObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, curAngel));
                var speed = 15;
                atkObjCtrl.setVelocity(speed * Mathf.Cos(dir), speed * Mathf.Sin(dir));
            }
            else
            {
                // Without a live, visible target, recovery() is called on the bullet and the buff
                // ends.
                atkObjCtrl.recovery();
                toHero.buffManager.endBuffByType((int) BuffType.DT_QS_SENSOR_MONSTER);
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Returns a DT_QS_ATTACK_NEAR_MONSTER buff that lasts the Effect of entry 113107 and ticks
    /// every 1. QSAttackMonsterList holds the enemy heroes currently inside the sensor; the contact
    /// callbacks and effectFunc share it.
    /// </summary>
    public static BuffBase createQSSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        var buffBase = new BuffBase()
        {
            Type = (int) BuffType.DT_QS_ATTACK_NEAR_MONSTER,
            Time = BaseData.SubBuffBaseMap[131][113107].Effect,
            EffectTime = 1
        };

        var QSAttackMonsterList = new List<HeroBase>();

        toHero.SetAnimation("rifleshoot2_1",true);

        
        string strRes = "PlayEffect_QS143";
        if (toHero.SkinId == 145)
        {
            strRes = "PlayEffect_QS145";
        }
        else if (toHero.SkinId == 194)
        {
            strRes = "PlayEffect_QS191";
        }
        // The effect is parented to the hero's rotateNode at scale 3 and local origin, shifted 0.5
        // along x for skin 194.
        var effectObj = SingtonMgr.effectFactory.createEffect(strRes);
        effectObj.gameObject.transform.parent = toHero.rotateNode.transform;
        var scale = effectObj.transform.localScale;
        scale.x = 3;
        scale.y = 3;
        effectObj.transform.localScale = scale;
        Vector3 position = new Vector3(0, 0, 0);
        effectObj.gameObject.transform.localPosition = new Vector3(0,0,0);
        if (toHero.SkinId == 194)
        {
            position = new Vector3(0.5f, 0, 0);
        }
        effectObj.gameObject.transform.localPosition = position;
        

        //球体控制柄
        var tempObj = new GameObject();
        // The sensor sits on an empty GameObject and lives as long as the buff's Time. updateFunc
        // copies the hero's body position into it each update, so it follows the hero.
        var sensorController = SingtonMgr.objectFactory.createObject(tempObj,false);
        sensorController.Time = buffBase.Time;
        var mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = tempObj;
        mBody.EventDispter = sensorController;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = toHero.MBody.Pos;
        var shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.isTrigger = true;
        // The size is a percentage of the hero's body. An Effect of 200 in entry 113108 with bodyW
        // 1 and bodyH 2 gives a 2 by 4 rectangle.
        shapeInfo.width = BaseData.SubBuffBaseMap[131][113108].Effect / 100f * toHero.bodyW;
        shapeInfo.height = BaseData.SubBuffBaseMap[131][113108].Effect / 100f * toHero.bodyH;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(shapeInfo); 
        sensorController.MBody = mBody;
        
        sensorController.updateFunc = (float time) =>
        {
                mBody.Pos =  toHero.MBody.Pos;
        };

        sensorController.contactBeginFunc = (info) =>
        {
            var anotherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
            if (anotherBody.MGameObject == null)
            {
                return;
            }

            if (anotherBody.MGameObject.CompareTag("Hero"))
            {
                var otherHc = anotherBody.MGameObject.GetComponent<HeroBase>();
                if (toHero.TeamId != otherHc.TeamId)
                {
                    // An entering enemy is hit once at once, with a DamageMult of Effect/100 from
                    // entry 113106, and is recorded so it is not hit again on entry until it
                    // leaves.
                    if (!QSAttackMonsterList.Contains(otherHc))
                    {
                        //attack by damage
                        var atkObj = new GameObject();
                        var attackCtr = atkObj.AddComponent<AttackController>();
                        attackCtr.isSkill = true;
                        attackCtr.DamageMult = (float) BaseData.SubBuffBaseMap[131][113106].Effect/100;
                        attackCtr.setOwner(toHero, false);
                        otherHc.getHurt(attackCtr);
                        Object.Destroy(atkObj);
                        QSAttackMonsterList.Add(otherHc);
                    }
                }
            }
        };

        // Leaving removes the enemy, so it stops taking tick damage and is hit again if it comes
        // back in.
        sensorController.contactEndFunc = (info) =>
        {
            var anotherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
            if (anotherBody.MGameObject == null)
            {
                return;
            }

            if (anotherBody.MGameObject.CompareTag("Hero"))
            {
                var otherHc = anotherBody.MGameObject.GetComponent<HeroBase>();
                if (toHero.TeamId != otherHc.TeamId && QSAttackMonsterList.Contains(otherHc))
                {
                    QSAttackMonsterList.Remove(otherHc);
                }
            }
        };

        // Each tick, one AttackController hits every enemy still in the list and is then
        // destroyed.
        buffBase.effectFunc = () =>
        {
            if (QSAttackMonsterList.Count > 0)
            {
                var atkObj = new GameObject();
                var attackCtr = atkObj.AddComponent<AttackController>();
                attackCtr.isSkill = true;
                attackCtr.DamageMult = (float) BaseData.SubBuffBaseMap[131][113106].Effect/100;
                attackCtr.setOwner(toHero, false);
                for (var i = 0; i < QSAttackMonsterList.Count; i++)
                {
                    QSAttackMonsterList[i].getHurt(attackCtr);
                }

                Object.Destroy(atkObj);
            }

            return true;
        };
        
        
        // On end, the attached effect goes back to the pool and the hero's animation is cleared.
        // The sensor is not touched here; it runs out on its own Time.
        buffBase.endFunc = () =>
        {
            PoolManager.Instance.RecoveryObj(effectObj);
            toHero.ClearAnimation();
            return true;
        };
       

        return buffBase;
    }
}
