/*
 * Creates and runs skill projectiles and skill state for several heroes on the partial
 * HeroController. Each projectile follows the same path: an effect GameObject from effectFactory
 * is wrapped in an ObjectController, given a PhysicsBody with one circular trigger shape and
 * collision bits, then moved with setVelocity. Its contactBeginFunc builds a temporary
 * AttackController to carry the owner and damage multiplier, calls getHurt on enemy heroes, towers
 * or ores, and destroys the carrier. Setting the controller's Time to 0 ends a projectile early.
 * Tuning numbers come from BaseData.SubBuffBaseMap, with Effect values divided by 100 to form
 * multipliers. The remaining methods keep counters and effect visibility for blood balls, shields,
 * dragon-yuan charges with a timed reset, and blood knives.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Networking;

public partial class HeroController : HeroBase , IPhysicsEvent
{
    /// <summary>
    /// Spawns one shark projectile. Its lifetime is the Time of table entry [164][116404], and its
    /// speed is that entry's Effect divided by 100, applied along AttackDeg. While the shark exists
    /// it is kept in seaSoldierShareObjectController, and endFunc clears that field.
    /// </summary>
    public void createSeasoldierShark()
    {
        // The prefab is chosen by skin: 193 and 207 have their own bullets, and every other skin
        // uses the 190 prefab.
        string bulletName = "bullet_skillSeaSoldier190";
        if ((int) skinId == 193)
        {
            bulletName = "bullet_skillSeaSoldier193";
        }
        else if ((int) skinId == 207)
        {
            bulletName = "bullet_skillSeaSoldier207";
        }
        GameObject sharkObj = SingtonMgr.effectFactory.createEffect(bulletName);
        ObjectController objCtrl = SingtonMgr.objectFactory.createObject(sharkObj);
        // The field holds the live shark. It is reset to null in endFunc below, so code that reads
        // it sees null once the shark has expired.
        seaSoldierShareObjectController = objCtrl;
        objCtrl.Time = (float)BaseData.SubBuffBaseMap[164][116404].Time;
        objCtrl.Owner = this;
        PhysicsBody sharkBody = PhysicsWorld.Instance.createBody();
        sharkBody.MGameObject = sharkObj;
        sharkBody.EventDispter = objCtrl;
        // Zero gravity scale keeps the shark on the straight line set by its velocity.
        sharkBody.GravitySacel = 0f;
        sharkBody.IsStatic = false;
        ShapeInfo sharkShape = new ShapeInfo();
        sharkShape.type = ShapeType.Circle;
        sharkShape.radius = 3f;
        sharkShape.isTrigger = true;
        sharkShape.categoryBit = Constant.BulletBit;
        // The mask is built by adding the bit constants, so the shark reports contacts with
        // heroes, sensors, hit objects and hit-skill objects.
        sharkShape.maskBit = Constant.HeroBit + Constant.SensorBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        sharkBody.createShape(sharkShape);
        objCtrl.MBody = sharkBody;
        // The shark spawns one unit above the hero's position.
        sharkBody.Pos = new Vector2(getRPositionX(), getRPositionY() + 1f);

        // Converts degrees to radians for Cos and Sin. For example, AttackDeg 90 gives π/2, so the
        // velocity below is (0, speed).
        float angelRate = Mathf.PI / 180 * (float)AttackDeg;
        sharkObj.transform.rotation = Quaternion.Euler(0f, 0f, (float)AttackDeg);
        // Example: an Effect of 1500 gives a speed of 15, so an AttackDeg of 0 yields a velocity
        // of (15, 0).
        float speed = (float)BaseData.SubBuffBaseMap[164][116404].Effect / 100.0f;
        objCtrl.setVelocity(speed * Mathf.Cos(angelRate), speed * Mathf.Sin(angelRate));

        Vector3 scale = sharkObj.transform.localScale;
        // Taking the absolute value first keeps repeated calls from flipping the sign more than
        // once. Facing left (-1) then mirrors y, so a sprite rotated toward about 180 degrees is
        // not drawn upside down.
        scale.y = Mathf.Abs(scale.y);
        if (FaceDir == -1)
        {
            scale.y = -scale.y;
        }
        sharkObj.transform.localScale = scale;

        objCtrl.contactBeginFunc = ((info) =>
        {
            // The contact pair can list the shark as either body, so the other body is picked by
            // comparing Ids.
            PhysicsBody otherBody = info.Body1.Id == sharkBody.Id ? info.Body2 : info.Body1;
            if (otherBody.MGameObject == null) return;
            // The temporary object exists only to carry owner, isSkill and DamageMult into
            // getHurt. Unity's Destroy at the end of the callback takes effect later in the frame,
            // so the hit calls can still read it.
            GameObject attackInfoGo = new GameObject();
            AttackController attackInfo = attackInfoGo.AddComponent<AttackController>();
            attackInfo.isSkill = true;
            attackInfo.setOwner(this);
            // Example: an Effect of 150 becomes a damage multiplier of 1.5.
            attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[164][116401].Effect / 100.0f;
            // Heroes, towers and ores on the other team take damage, but the shark's Time is left
            // alone, so it keeps flying and can hit further targets.
            if (otherBody.MGameObject.CompareTag("Hero"))
            {
                HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                if (hitHero.TeamId != TeamId)
                {
                    hitHero.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Tower"))
            {
                Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                if (hitTower.TeamId != (int) TeamId)
                {
                    hitTower.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Ore"))
            {
                Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                if (hitOre.TeamId != (int) TeamId)
                {
                    hitOre.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("HitObj"))
            {
                ObjectController hitObj = otherBody.MObjectController;
                if (hitObj != null && hitObj.Owner != null && (int)hitObj.Owner.TeamId != TeamId)
                {
                    // Only a hit object owned by an enemy ends the shark, by zeroing its remaining
                    // Time.
                    objCtrl.Time = 0;
                }
            }

            Destroy(attackInfoGo);
        });
        objCtrl.endFunc = (() =>
        {
            seaSoldierShareObjectController = null;
        });
    }

    /// <summary>
    /// Restores TSSurplusBlood to the maximum read from [121][112102].Effect. The blood-ball effect
    /// is created only on the first call: it is parented to the hero 2.2 units up at scale 3, and
    /// later calls reuse it.
    /// </summary>
    public void createTSBloodBall()
    {
        TSMaxBlood = (float)BaseData.SubBuffBaseMap[121][112102].Effect;
        TSSurplusBlood = TSMaxBlood;
        if (TSBloodBallSp == null)
        {
            GameObject bloodBall = SingtonMgr.effectFactory.createEffect("effect_tanshen_blood131");
            bloodBall.transform.parent = gameObject.transform;
            bloodBall.transform.localPosition = new Vector3(0f, 2.2f, 0f);
            Vector3 scale = bloodBall.transform.localScale;
            scale.x = 3f;
            scale.y = 3f;
            bloodBall.transform.localScale = scale;
            TSBloodBallSp = bloodBall;
        }
        // The ball is reactivated on every call, because updateTSBloodBallState hides it once the
        // blood reaches zero.
        TSBloodBallSp.SetActive(true);
        updateTSBloodBallState();
    }

    /// <summary>
    /// Works only while the ball is active. Zero surplus hides the ball, and any other value sets
    /// the sprite alpha to the surplus divided by the maximum. For example, 30 of 60 gives an alpha
    /// of 0.5. After the ball is hidden it stays hidden until createTSBloodBall runs again.
    /// </summary>
    public void updateTSBloodBallState()
    {
        if (TSBloodBallSp != null && TSBloodBallSp.activeInHierarchy)
        {
            if ((float)TSSurplusBlood == 0f)
            {
                TSBloodBallSp.SetActive(false);
            }
            else
            {
                GameUtil.setSpriteAlpha(TSBloodBallSp, (float)TSSurplusBlood / (float)TSMaxBlood);
            }
        }
    }

    /// <summary>
    /// Adds one shield and then clamps the count to the maximum, which is reread from
    /// [122][112203].Effect on every call. For example, with a maximum of 3 and a count of 3, the
    /// count goes to 4 and is clamped back to 3.
    /// </summary>
    public void addTSShield()
    {
        TSShieldNum = (int)TSShieldNum + 1;
        TSMaxShieldNum = (int)(float)BaseData.SubBuffBaseMap[122][112203].Effect;
        TSShieldNum = Math.Min((int)TSMaxShieldNum, (int)TSShieldNum);
        // The shield effect is created once, with skin 134 using its own prefab. It is placed just
        // below the hero's origin at scale 2 and reused afterwards.
        if (TSHudunEffectSp == null)
        {
            string effectName = "effect_tanshendun131";
            if (SkinId == 134)
            {
                effectName = "effect_tanshendun134";
            }
            GameObject shieldObj = SingtonMgr.effectFactory.createEffect(effectName);
            shieldObj.transform.parent = gameObject.transform;
            shieldObj.transform.localPosition = new Vector3(0f, -0.1f, 0f);
            Vector3 scale = shieldObj.transform.localScale;
            scale.x = 2f;
            scale.y = 2f;
            shieldObj.transform.localScale = scale;
            TSHudunEffectSp = shieldObj;
        }
        TSHudunEffectSp.SetActive(true);
    }

    /// <summary>
    /// Removes one shield but never goes below zero. The effect is shown exactly when at least one
    /// shield remains.
    /// </summary>
    public void subTSShield()
    {
        if (TSShieldNum > 0)
        {
            TSShieldNum = (int)TSShieldNum - 1;
        }
        if (TSHudunEffectSp != null)
        {
            if (TSShieldNum == 0)
            {
                TSHudunEffectSp.SetActive(false);
            }
            else
            {
                TSHudunEffectSp.SetActive(true);
            }
        }
    }

    public bool isTSHasShield()
    {
        return TSShieldNum > 0;
    }

    /// <summary>
    /// The setter keeps the effect array in step with the count: entries with an index below the
    /// value are active and the rest are inactive. For example, a value of 2 with 4 effects shows
    /// indices 0 and 1.
    /// </summary>
    public ObscuredInt NThirdDragonPrinceGetDragonYuan
    {
        set
        {
            nThirdDragonPrinceGetDragonYuan = value;
            for (int i = 0; i < effectDragonYuanThirdDragonPrinceArr.Count; ++i)
            {
                effectDragonYuanThirdDragonPrinceArr[i].SetActive(nThirdDragonPrinceGetDragonYuan>i);
            }
        }
        get { return nThirdDragonPrinceGetDragonYuan;}
    }
    /// <summary>
    /// Has an effect only while the gun-attack state is set. The visible count is the array size
    /// minus the gun attacks used. For example, 4 effects with 1 gun attack used shows indices 0 to
    /// 2.
    /// </summary>
    public void updateThirdDragonPrinceDragonYuanWhenGunAtk()
    {
        for (int i = 0; i < effectDragonYuanThirdDragonPrinceArr.Count; ++i)
        {
            if (bThirdDragonPrinceUnderDragonGunAtk)
            {
                effectDragonYuanThirdDragonPrinceArr[i].SetActive(effectDragonYuanThirdDragonPrinceArr.Count - nThirdDragonPrinceDragonGunAtkCnt > i);
            }
        }
    }
    /// <summary>
    /// Resets skill slot 1 and picks a cooldown. Below the dragon-yuan threshold in
    /// [185][118503].Effect, it uses that entry's Time and signals icon 0. Otherwise it enters the
    /// gun state and uses 118503's Time before the first gun attack, or 118505's Time after one,
    /// and signals icon 2. It then schedules the reset for when that cooldown ends.
    /// </summary>
    public void resetThirdDragonPrinceSkillCD()
    {
        getSkillManager().resetSkillTime(false, 1);
        float curCd = 0;
        if (NThirdDragonPrinceGetDragonYuan < BaseData.SubBuffBaseMap[185][118503].Effect)
        {
            curCd = BaseData.SubBuffBaseMap[185][118503].Time;
            // Icon events go out only when this hero belongs to the local player, whose Uid
            // matches AppDelegate.UID.
            if (Uid == AppDelegate.UID)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange,0));
            }
        }
        else
        {
            curCd = nThirdDragonPrinceDragonGunAtkCnt == 0
                ? BaseData.SubBuffBaseMap[185][118503].Time
                : BaseData.SubBuffBaseMap[185][118505].Time;
            //进入加农炮状态
            bThirdDragonPrinceUnderDragonGunAtk = true;
            if (Uid == AppDelegate.UID)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange,2));
            }
        }
        getSkillManager().DoubleHitSkillCd = curCd;

        //时间到后重置
        SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(nThirdDragonPrinceCallFuncId);
        nThirdDragonPrinceCallFuncId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(curCd, () =>
        {
            // When the timer fires, the double-hit cooldown is cleared, skill slot 1 is reset with
            // true, and all dragon-prince counters go back to their start values.
            getSkillManager().DoubleHitSkillCd = 0;
            getSkillManager().resetSkillTime(true, 1);

            resetThirdDragonPrinceData();
        },1);
    }

    /// <summary>
    /// Returns the dragon-prince state to its start: a normal-attack tip is pending, there are no
    /// gun attacks, the gun state is off and the charge is zero. It also cancels the tracked timer,
    /// so calling it directly, as on death, stops a pending delayed reset.
    /// </summary>
    public void resetThirdDragonPrinceData()
    {
        bThirdDragonPrinceNoramAtkNoticTip = true;
        nThirdDragonPrinceDragonGunAtkCnt = 0;
        bThirdDragonPrinceUnderDragonGunAtk = false;

        // Assigning through the property rather than the field also hides every dragon-yuan
        // effect.
        NThirdDragonPrinceGetDragonYuan = 0;
        if (Uid == AppDelegate.UID)
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange,0));
        }

        SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(nThirdDragonPrinceCallFuncId);
    }

    /// <summary>
    /// On death both tracked bullets are recycled and their references are cleared, so later code
    /// cannot reach recycled objects. The attack flag and the skill state are then reset.
    /// </summary>
    public void onThirdDragonPrinceDead()
    {
        if (thirdDragonPrinceflyBackBullet != null)
        {
            thirdDragonPrinceflyBackBullet.recovery(); 
            thirdDragonPrinceflyBackBullet = null;
        }
        if (thirdDragonPrinceBullet != null)
        {
            thirdDragonPrinceBullet.recovery();
            thirdDragonPrinceBullet = null;
        }

        bThirdDragonPrinceHadNomalAtk = false;
        resetThirdDragonPrinceData();
    }
    //狼医专用
    public void createWolvesDocBloodKnifeAtk(HeroBase beAttacker)
    {
        // Spawns a homing knife at the hero's body position that lives up to 3 seconds. Every
        // update it turns toward beAttacker at speed 15. If the target is gone, dead or hidden,
        // its Time drops to 0. The prefab is chosen by skin, with 198 using its own.
        string bulletName = "skillBullet_wolveDoc192";
        if ((int) skinId == 198)
        {
            bulletName = "skillBullet_wolveDoc198";
        }
        GameObject atkObj = SingtonMgr.effectFactory.createEffect(bulletName);
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Time = 3f;
        atkObjCtrl.Owner = this;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.IsStatic = false;
        atkBody.Pos = MBody.Pos;
        ShapeInfo atkShape = new ShapeInfo();
        atkShape.type = ShapeType.Circle;
        atkShape.isTrigger = true;
        atkShape.radius = 0.2f;
        atkShape.categoryBit = Constant.BulletBit;
        atkShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(atkShape);
        atkObjCtrl.MBody = atkBody;

        Vector2 vecPos;
        float curAngel;
        atkObjCtrl.updateFunc = (time =>
        {
            // The bare beAttacker test uses Unity's object truth check, which is false once the
            // target has been destroyed.
            if (beAttacker && beAttacker.Alive && beAttacker.Hide == false)
            {
                Vector2 targetPos = beAttacker.getRPosition();
                vecPos = atkBody.Pos;
                // Vector2.Angle returns an unsigned angle from 0 to 180, so the sign comes from
                // comparing y. A target straight below gives 90, which becomes -90.
                float angel = Vector2.Angle(targetPos - vecPos, Vector2.right);
                if (targetPos.y < atkBody.Pos.y) angel = -angel;
                curAngel = angel;
                //计算speed
                float angelRate = (Mathf.PI / 180 * curAngel);
                atkObj.transform.rotation = Quaternion.Euler(new Vector3(0,0,curAngel));
                atkObjCtrl.setVelocity(15.0f * Mathf.Cos(angelRate), 15.0f * Mathf.Sin(angelRate));
            }
            else
            {
                atkObjCtrl.Time = 0;
            }
        });
        atkObjCtrl.contactBeginFunc = ((info) =>
        {
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            // Unity's implicit bool check also skips bodies whose GameObject has been destroyed.
            if (!otherBody.MGameObject) return;
            GameObject attackInfoGo = new GameObject();
            AttackController attackInfo = attackInfoGo.AddComponent<AttackController>();
            attackInfo.setOwner(this);
            attackInfo.isSkill = true;
            attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[167][116704].Effect / 100.0f;
            if (otherBody.MGameObject.CompareTag("Hero"))
            {
                HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                if (hitHero != null)
                {
                    if (TeamId != hitHero.TeamId)
                    {
                        // A hit hero whose HeroId is 29 takes no damage, gets no restriction buff
                        // and gives no heal, but the knife still ends below.
                        if (hitHero.HeroId!=29)
                        {
                            hitHero.getHurt(attackInfo);
                            // The restriction buff uses id 116705, and its duration comes from
                            // that entry's Time.
                            BuffParam param = new BuffParam(116705,1,
                                BaseData.SubBuffBaseMap[167][116705].Time);
                            hitHero.buffManager.addBuff(
                                CommonSkillFactory.createCommonRestrictionBuff(param,
                                    hitHero, this));

                            // The heal is computed from the caster's own attributes, not from the
                            // damage actually dealt. For example, a multiplier of 0.5 with a total
                            // of 101 heals Floor(50.5) = 50.
                            float blood = Mathf.Floor(attackInfo.DamageMult *
                                                       (getAttrManager().Damage + getAttrManager().AdDamage+getAttrManager().ApDamage));
                            AttrManager.addHp(blood);
                        }

                        // Any enemy hero ends the knife, including one whose HeroId is 29.
                        atkObjCtrl.Time = 0;
                    }
                        
                }
            }
            else if (otherBody.MGameObject.CompareTag("HitObj"))
            {
                ObjectController hitObj = otherBody.MObjectController;
                if (hitObj != null && hitObj.Owner != null && (int)hitObj.Owner.TeamId != TeamId)
                {
                    atkObjCtrl.Time = 0;
                }
            }

            Destroy(attackInfoGo);
        });
    }

    /// <summary>
    /// Only acts while the knives are not flying and the indicator slot at the current count
    /// exists. It shows that slot, raises the count, and adds a speed buff for 600 scaled by count
    /// × Effect / 100. For example, an Effect of 10 at count 2 gives 0.2. When the count equals
    /// [167][116701].Effect, the fly flag stops further additions.
    /// </summary>
    public void addWolvesDocBloodKnifeNum()
    {
        if (!WolvesDocBloodKnifeFly && WolvesDocBeSkillBloodKnifeArr[WolvesDocBloodKnifeNum])
        {
            WolvesDocBeSkillBloodKnifeArr[WolvesDocBloodKnifeNum].SetActive(true);
            WolvesDocBloodKnifeNum++;
            BuffParam param = new BuffParam(116706,
                WolvesDocBloodKnifeNum * (float)BaseData.SubBuffBaseMap[167][116706].Effect / 100.0f, 600f);
            buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(param, this, this));
            if (WolvesDocBloodKnifeNum == (float)BaseData.SubBuffBaseMap[167][116701].Effect)
            {
                WolvesDocBloodKnifeFly = true;
            }
        }
    }

    public void onWuKongDead()
    {
        UseSkillStep = 0;
    }

    /// <summary>
    /// Places a one-off explosion effect at pos, with skin 136 using its own prefab. The effect is
    /// not tracked after it is created.
    /// </summary>
    public void createXHDDJBoomEffect(Vector2 pos)
    {
        string effectName = "effect_xhddj_boom135";
        if ((int) skinId == 136)
        {
            effectName = "effect_xhddj_boom136";
        }
        GameObject boomObj = SingtonMgr.effectFactory.createEffect(effectName);
        boomObj.transform.position = pos;
    }

    /// <summary>
    /// Spawns a missile at pos that lives 1 second. Because its mask includes the floor bit, it can
    /// contact ground as well as heroes and hit objects. The first enemy hero, tower or ore it
    /// hits, the ground, or an enemy hit object ends it with an explosion.
    /// </summary>
    public void createXHDDJPerMissle(Vector2 pos)
    {
        string bulletName = "bullet_daodan135";
        if ((int) skinId == 136)
        {
            bulletName = "bullet_daodan136";
        }
        GameObject atkObj = SingtonMgr.effectFactory.createEffect(bulletName);
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Time = 1f;
        atkObjCtrl.Owner = this;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.IsStatic = false;
        atkBody.Pos = pos;
        ShapeInfo atkShape = new ShapeInfo();
        atkShape.type = ShapeType.Circle;
        atkShape.isTrigger = true;
        atkShape.radius = 0.5f;
        atkShape.categoryBit = Constant.BulletBit;
        atkShape.maskBit = Constant.HeroBit + Constant.FloorBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(atkShape);
        atkObjCtrl.MBody = atkBody;

        atkObjCtrl.contactBeginFunc = ((info) =>
        {
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (!otherBody.MGameObject) return;
            GameObject attackInfoGo = new GameObject();
            AttackController attackInfo = attackInfoGo.AddComponent<AttackController>();
            attackInfo.setOwner(this);
            attackInfo.isSkill = true;
            if (otherBody.MGameObject.CompareTag("Hero"))
            {
                // Each target type reads its own multiplier: heroes use 112304, and towers and
                // ores use 112305.
                attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[123][112304].Effect / 100.0f;
                HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                if (hitHero != null && TeamId != hitHero.TeamId)
                {
                    hitHero.getHurt(attackInfo);
                    atkObjCtrl.Time = 0;
                    createXHDDJBoomEffect(hitHero.transform.position);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Tower"))
            {
                attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[123][112305].Effect / 100.0f;
                Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                if (hitTower != null && hitTower.TeamId != (int) TeamId)
                {
                    // Towers get an extra bonus on top. For example, Effects of 120 and 50 give
                    // 1.2 + 0.5 = 1.7.
                    attackInfo.DamageMult = (float)attackInfo.DamageMult +
                                            (float)BaseData.SubBuffBaseMap[123][112303].Effect / 100.0f;
                    hitTower.getHurt(attackInfo);
                    atkObjCtrl.Time = 0;
                    createXHDDJBoomEffect(hitTower.transform.position);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Ore"))
            {
                attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[123][112305].Effect / 100.0f;
                Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                if (hitOre != null && hitOre.TeamId != (int) TeamId)
                {
                    hitOre.getHurt(attackInfo);
                    createXHDDJBoomEffect(hitOre.transform.position);
                    atkObjCtrl.Time = 0;
                }
            }
            else if (otherBody.MGameObject.CompareTag("Ground"))
            {
                atkObjCtrl.Time = 0;
                // Both the ground and hit-object explosions appear 0.2 units below the missile's
                // current position.
                createXHDDJBoomEffect(new Vector2(atkObj.transform.position.x, atkObj.transform.position.y - 0.2f));
            }
            else if (otherBody.MGameObject.CompareTag("HitObj"))
            {
                ObjectController hitObj = otherBody.MObjectController;
                if (hitObj != null && hitObj.Owner != null && (int)hitObj.Owner.TeamId != TeamId)
                {
                    atkObjCtrl.Time = 0;
                    createXHDDJBoomEffect(new Vector2(atkObj.transform.position.x, atkObj.transform.position.y - 0.2f));
                }
            }

            Destroy(attackInfoGo);
        });
    }

    /// <summary>
    /// Fires four missiles that start 1.5 units from pos at 0, 90, 180 and 270 degrees. Each moves
    /// inward at speed 3 for 0.5 seconds, which is 1.5 units, so they meet at pos.
    /// </summary>
    public void createXHDDJRotateMissle(Vector2 pos)
    {
        for (int i = 0; i < 4; ++i)
        {
            float angel = i * 90;
            string bulletName = "bullet_daodanRotate135";
            if ((int) skinId == 136)
            {
                bulletName = "bullet_daodanRotate136";
            }
            GameObject atkObj = SingtonMgr.effectFactory.createEffect(bulletName);
            ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
            atkObjCtrl.Time = 0.5f;
            PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
            atkBody.MGameObject = atkObj;
            atkBody.EventDispter = atkObjCtrl;
            atkBody.IsStatic = false;
            float angelRate = Mathf.PI / 180 * angel;
            // For example, i = 1 starts at (pos.x, pos.y + 1.5) with a velocity of (0, -3).
            atkBody.Pos = new Vector2(pos.x + 1.5f * Mathf.Cos(angelRate), pos.y + 1.5f * Mathf.Sin(angelRate));
            atkBody.GravitySacel = 0f;
            ShapeInfo atkShape = new ShapeInfo();
            atkShape.type = ShapeType.Circle;
            atkShape.isTrigger = true;
            atkShape.radius = 0.2f;
            atkShape.categoryBit = Constant.BulletBit;
            atkShape.maskBit = Constant.HeroBit;
            atkBody.createShape(atkShape);
            atkObjCtrl.MBody = atkBody;
            atkObjCtrl.setVelocity(-3.0f * Mathf.Cos(angelRate), -3.0f * Mathf.Sin(angelRate));

            atkObjCtrl.contactBeginFunc = ((info) =>
            {
                PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                if (!otherBody.MGameObject) return;
                GameObject attackInfoGo = new GameObject();
                AttackController attackInfo = attackInfoGo.AddComponent<AttackController>();
                attackInfo.setOwner(this);
                attackInfo.isSkill = true;
                // All four missiles share the single multiplier from [124][112401].
                attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[124][112401].Effect / 100.0f;
                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHero != null && TeamId != hitHero.TeamId)
                    {
                        hitHero.getHurt(attackInfo);
                        createXHDDJBoomEffect(hitHero.transform.position);
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Tower"))
                {
                    Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                    if (hitTower != null && hitTower.TeamId != (int) TeamId)
                    {
                        hitTower.getHurt(attackInfo);
                        createXHDDJBoomEffect(hitTower.transform.position);
                    }
                }
                else if (otherBody.MGameObject.CompareTag("Ore"))
                {
                    Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                    if (hitOre != null && hitOre.TeamId != (int) TeamId)
                    {
                        hitOre.getHurt(attackInfo);
                        createXHDDJBoomEffect(hitOre.transform.position);
                    }
                }

                // The first contact ends the missile whatever it touched, including an ally,
                // because Time is zeroed after every branch.
                atkObjCtrl.Time = 0;
                Destroy(attackInfoGo);
            });
        }
    }

    /// <summary>
    /// Spawns a 1.5-scale bullet at pos that moves at speed 18 along AttackDeg for 1 second, up to
    /// 18 units. Heroes, towers and ores are damaged without stopping it, and only an enemy hit
    /// object ends it.
    /// </summary>
    public void createXHDDJFlyBullet(Vector2 pos)
    {
        string bulletName = "bullet_daodan_2_135";
        if ((int) skinId == 136)
        {
            bulletName = "bullet_daodan_2_136";
        }
        GameObject atkObj = SingtonMgr.effectFactory.createEffect(bulletName);
        Vector3 scale = atkObj.transform.localScale;
        scale.x = 1.5f;
        scale.y = 1.5f;
        atkObj.transform.localScale = scale;
        atkObj.transform.position = pos;
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Time = 1f;
        atkObjCtrl.Owner = this;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0f;
        atkBody.IsStatic = false;
        // The body takes its position from the transform, which was set to pos above, so the
        // physics and the visuals start in the same place.
        atkBody.Pos = atkObj.transform.position;
        ShapeInfo atkShape = new ShapeInfo();
        atkShape.type = ShapeType.Circle;
        atkShape.isTrigger = true;
        atkShape.radius = 0.6f;
        atkShape.categoryBit = Constant.BulletBit;
        atkShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(atkShape);
        atkObjCtrl.MBody = atkBody;

        float angelRate = Mathf.PI / 180 * (float)AttackDeg;
        // The sprite is turned 90 degrees less than the travel direction. At AttackDeg 90 it moves
        // straight up with zero rotation.
        atkObj.transform.rotation = Quaternion.Euler(0f, 0f, (float)AttackDeg - 90f);
        atkObjCtrl.setVelocity(18.0f * Mathf.Cos(angelRate), 18.0f * Mathf.Sin(angelRate));

        atkObjCtrl.contactBeginFunc = ((info) =>
        {
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (!otherBody.MGameObject) return;
            GameObject attackInfoGo = new GameObject();
            AttackController attackInfo = attackInfoGo.AddComponent<AttackController>();
            attackInfo.setOwner(this);
            attackInfo.isSkill = true;
            // Every target type shares the single multiplier from [124][112402].
            attackInfo.DamageMult = (float)BaseData.SubBuffBaseMap[124][112402].Effect / 100.0f;
            if (otherBody.MGameObject.CompareTag("Hero"))
            {
                HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
                if (TeamId != hitHero.TeamId)
                {
                    hitHero.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Tower"))
            {
                Tower hitTower = otherBody.MGameObject.GetComponent<Tower>();
                if (hitTower != null && hitTower.TeamId != (int) TeamId)
                {
                    hitTower.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("Ore"))
            {
                Ore hitOre = otherBody.MGameObject.GetComponent<Ore>();
                if (hitOre != null && hitOre.TeamId != (int) TeamId)
                {
                    hitOre.getHurt(attackInfo);
                }
            }
            else if (otherBody.MGameObject.CompareTag("HitObj"))
            {
                ObjectController hitObj = otherBody.MObjectController;
                if (hitObj != null && hitObj.Owner != null && (int)hitObj.Owner.TeamId != TeamId)
                {
                    atkObjCtrl.Time = 0;
                }
            }

            Destroy(attackInfoGo);
        });
    }
}
