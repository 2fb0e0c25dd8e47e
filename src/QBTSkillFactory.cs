/*
 * Builds two skills as timed buffs whose visible parts are effect objects with physics trigger
 * bodies. createBuff59 spawns a rectangular rainbow zone through createQBTRainbow. The zone speeds
 * up allied heroes, heals its owner, and speeds up or slows ores depending on their team. A flag
 * on a QBTHero owner means a new zone is built only after the owner has left the current one.
 * createBuff60 surrounds the hero once with six orbiting orbs that damage, dizz or silence heroes
 * on contact, then turn invisible for a second before coming back; they spin faster while that
 * same flag is set.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

//枪爆特彩虹
public class QBTSkillFactory
{
    /// <summary>
    /// Places one zone at the owner's position at the moment of the call; no update function is
    /// attached to move it later. Its lifetime is the Time of entry 108501 in table 85.
    /// </summary>
    public static void createQBTRainbow(HeroBase owner)
    {
        // Skin ids 76 and 121 swap in their own effect resource; every other skin uses the default
        // one.
        string strRes = "chaihong_qbt_70";
        if (owner.SkinId == 76)
        {
            strRes = "chaihon_qbt_76_di";
        }
        else if (owner.SkinId == 121)
        {
            strRes = "chaihon_qbt_121_di";
        }
        GameObject effectObj = SingtonMgr.effectFactory.createEffect(strRes);
        effectObj.transform.position = owner.getRPosition();
        effectObj.name = strRes;
        var objCtrl = SingtonMgr.objectFactory.createObject(effectObj);
        objCtrl.Time = (float)(BaseData.SubBuffBaseMap[85][108501].Time);
        var mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = effectObj;
        mBody.EventDispter = objCtrl;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(owner.getRPosition().x, owner.getRPosition().y);
        // A 6.2 by 1.2 trigger rectangle in PropBit with maskBit set to HeroBit.
        var shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.isTrigger = true;
        shapeInfo.width = 6.2f;
        shapeInfo.height = 1.2f;
        shapeInfo.categoryBit = Constant.PropBit;
        shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(shapeInfo); 
        objCtrl.MBody = mBody;
        
        // The contact info does not say which side is the zone, so the body whose Id differs from
        // mBody's is taken as the other one; bodies without a game object are ignored.
        objCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            var anotherBody = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
            if (anotherBody.MGameObject == null)
            {
                return;
            }
            if (anotherBody.MGameObject.CompareTag("Hero"))
            {

                var otherHc = anotherBody.MGameObject.GetComponent<HeroBase>();
                if (otherHc.TeamId == owner.TeamId)
                {
                    // Every allied hero, the owner included, gets DT_QBT_RAINBOW_ADDSPEED with the
                    // Effect and Time of entry 108502; enemy heroes are left untouched.
                    otherHc.buffManager.addBuff(SkillFactory.createBuff(
                        new BuffParam((int)BuffType.DT_QBT_RAINBOW_ADDSPEED,
                            (float)BaseData.SubBuffBaseMap[85][108502].Effect,
                            (float)BaseData.SubBuffBaseMap[85][108502].Time),
                        otherHc, otherHc));
                    // A hero that is already moving has setMoving(true) called again after the
                    // speed buff is added.
                    if (otherHc.Moving)
                    {
                        otherHc.setMoving(true);
                    }

                    // Only the owner also gets the DT_QBT_SELF_INNER_RAINBOW add-blood buff, built
                    // from entry 108607 of table 86 with a fixed third argument of 10;
                    // contactEndFunc ends it when the owner leaves the zone.
                    if (otherHc.Uid == owner.Uid)
                    {
                        otherHc.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodBuff(
                            new BuffParam((int)BuffType.DT_QBT_SELF_INNER_RAINBOW,
                                BaseData.SubBuffBaseMap[86][108607].Effect, 10,
                                (float)BaseData.SubBuffBaseMap[86][108607].Time), otherHc,otherHc));
                    }
                }
            }
            else if (anotherBody.MGameObject.CompareTag("Ore"))
            {
                var otherOre = anotherBody.MGameObject.GetComponent<Ore>();
                // An allied ore gets addSpeed of +Effect/100 from entry 108503, and an enemy ore
                // gets -Effect/100 from entry 108504, each for that entry's Time; updateSpeed then
                // applies it. With an Effect of 30, addSpeed becomes 0.3 for an ally and -0.3 for
                // an enemy.
                if (otherOre.TeamId == owner.TeamId)
                {
                    otherOre.addSpeedTime = BaseData.SubBuffBaseMap[85][108503].Time;
                    otherOre.addSpeed = BaseData.SubBuffBaseMap[85][108503].Effect / 100f;
                    otherOre.updateSpeed();
                }
                else
                {
                   otherOre.addSpeedTime = BaseData.SubBuffBaseMap[85][108504].Time;
                   otherOre.addSpeed =  - BaseData.SubBuffBaseMap[85][108504].Effect / 100f;
                   otherOre.updateSpeed();
                }
            }
        };
        //标记是自己内部彩虹，
        var qbtHero = owner as QBTHero;
        // The flag is raised as the zone is created, not when the owner's contact arrives, so
        // createBuff59's effect ticks stop spawning zones at once. For an owner that is not a
        // QBTHero the cast gives null, and the flag is never touched.
        if (qbtHero)
        {
            qbtHero.bSelfInnerRainbow = true;
        }
        
        // Only the owner leaving matters here. Its flag drops to false, which lets createBuff59's
        // next effect tick build a fresh zone, and its DT_QBT_SELF_INNER_RAINBOW buff is ended.
        // Allies keep the speed buff for that buff's own Time.
        objCtrl.contactEndFunc = (ConcactInfo info) =>
        {
            var anotherBody = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
            if (anotherBody.MGameObject == null)
            {
                return;
            }
            if (anotherBody.MGameObject.CompareTag("Hero"))
            {
                var hc = anotherBody.MGameObject.GetComponent<HeroBase>();
                if (hc.Uid == owner.Uid)
                {
                    if (qbtHero)
                    {
                        qbtHero.bSelfInnerRainbow = false;
                    }
                    hc.buffManager.endBuffByType((int)BuffType.DT_QBT_SELF_INNER_RAINBOW);
                }
            }
        };
    }

    /// <summary>
    /// Start builds the first zone. After that, each effect tick (EffectTime 0.1) builds a new zone
    /// at the hero's current position whenever the QBTHero flag is false. For example, a hero that
    /// walks out of its zone has the flag cleared by contactEndFunc; the next tick spawns a zone
    /// under it, which sets the flag again. For an owner that is not a QBTHero, only start spawns a
    /// zone.
    /// </summary>
    public static BuffBase createBuff59(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase bBase = new BuffBase(buffData);
        bBase.EffectTime = 0.1f;
        bBase.startFunc = delegate
        {
            createQBTRainbow(hc_);
            return true;
        };
        var qbtHero = hc_ as QBTHero;
        bBase.effectFunc = delegate
        {
            if (qbtHero)
            {
                if (qbtHero.bSelfInnerRainbow == false)
                {
                    createQBTRainbow(hc_);
                }
            }

            return true;
        };
        return bBase;
    }

    /// <summary>
    /// Orbs are built only on a tick where hc_.skillObjCtrls is still null; once the list is set,
    /// later ticks build nothing more.
    /// </summary>
    public static BuffBase createBuff60(HeroBase hc_, BuffBaseVo buffData)
    {
        return new BuffBase(buffData)
        {
            //初始化三种子弹类型
            effectFunc = delegate
            {
                if (hc_.skillObjCtrls == null)
                {
                    hc_.skillObjCtrls = new List<ObjectController>();
                    // The orbit radius in world units is the Effect of entry 108601 divided by
                    // 100, so an Effect of 250 gives 2.5.
                    float areaDis =  (float) BaseData.SubBuffBaseMap[86][108601].Effect / 100;
                    float fx = 0;
                    // Every orb starts straight above the hero at an offset of (0, areaDis); the
                    // first update then moves it onto its own angle.
                    float fy = areaDis;
                
                    // Indices i and i+3 share a resource and a behaviour. Each of the three kinds
                    // therefore appears twice, 180 degrees apart on the circle.
                    for (int i = 0; i < 6; i++)
                    {
                        // Each kind has a default resource, swapped for skin 76 or 121.
                        string atkRes = "effect_qbt_skill_hong_70";
                        if (i == 0 || i == 3)
                        {
                            atkRes = "effect_qbt_skill_hong_70";
                            if (hc_.SkinId == 76)
                            {
                                atkRes = "effect_qbt_skill_hong_di_76";
                            }
                            else if (hc_.SkinId == 121)
                            {
                                atkRes = "effect_qbt_skill_hong_121";
                            }
                        
                        }
                        else if (i == 1 || i == 4)
                        {
                            atkRes = "effect_qbt_skill_lang_70";
                            if (hc_.SkinId == 76)
                            {
                                atkRes = "effect_qbt_skill_lang_di_76";
                            }
                            else if (hc_.SkinId == 121)
                            {
                                atkRes = "effect_qbt_skill_lang_121";
                            }
                        }
                        else if (i == 2 || i == 5)
                        {
                            atkRes = "effect_qbt_skill_zi_70"; 
                            if (hc_.SkinId == 76)
                            {
                                atkRes = "effect_qbt_skill_zi_di_76";
                            }
                            else if (hc_.SkinId == 121)
                            {
                                atkRes = "effect_qbt_skill_zi_121";
                            }
                        }

                        var atkObj = SingtonMgr.effectFactory.createEffect(atkRes);
                        var rPos = hc_.getRPosition();

                    
                        Vector3 worldPos = new Vector3(rPos.x + fx, rPos.y + fy);
                        atkObj.transform.position = worldPos;
                        atkObj.name = atkRes;
                        var objController = SingtonMgr.objectFactory.createObject(atkObj);
                        objController.Time = 600;

                        // flag runs from 1 to 6 and selects the hit effect in contactBeginFunc
                        // (1/4 damage, 2/5 dizz, 3/6 silence). curDeg is the starting angle: 0,
                        // 60, 120, 180, 240 or 300 degrees.
                        objController.flag = i+1;
                        objController.curDeg = i * 60;
                        objController.setOwner(hc_);
                        hc_.skillObjCtrls.Add(objController);
                        var mBody = PhysicsWorld.Instance.createBody();
                        mBody.MGameObject = atkObj;
                        mBody.EventDispter = objController;
                        mBody.GravitySacel = 0;
                        mBody.IsStatic = false;
                        mBody.Pos = new Vector2(worldPos.x, worldPos.y);
                        var shapeInfo = new ShapeInfo();
                        // A circle trigger of radius 0.4 in SensorBit with maskBit set to HeroBit.
                        shapeInfo.type = ShapeType.Circle;
                        shapeInfo.isTrigger = true;
                        shapeInfo.radius = 0.4f;
                        shapeInfo.categoryBit = Constant.SensorBit;
                        shapeInfo.maskBit = Constant.HeroBit;
                        mBody.createShape(shapeInfo);
                        objController.MBody = mBody;

                        // The cast is made once per orb; for a hero that is not a QBTHero it is
                        // null, and the extra spin below never applies.
                        var qbtHero = hc_ as QBTHero;
                        //自转
                        objController.updateFunc = (float deltTime) =>
                        {
                            // Each update lowers the angle by one degree, whatever deltTime is,
                            // and by the Effect of entry 108603 more while the owner's flag is
                            // set. The position is the hero's current position plus areaDis along
                            // that angle, so the ring follows the hero.
                            var objPos = objController.MBody.Pos;
                            var hcPos = hc_.getRPosition();
                            objController.curDeg -= 1f;
                            if (qbtHero && qbtHero.bSelfInnerRainbow)
                            {
                                objController.curDeg -= BaseData.SubBuffBaseMap[86][108603].Effect;
                            }
                            
                            // Adding a full turn below -360 does not change the point that cos and
                            // sin give; it only keeps curDeg bounded. Example: -361 becomes -1.
                            if (objController.curDeg < -360)
                            {
                                objController.curDeg += 360;
                            }
                            
                            // Example with areaDis 2: curDeg -90 places the orb at (hero.x, hero.y
                            // - 2).
                            objPos.x = hcPos.x + areaDis* Mathf.Cos(Mathf.Deg2Rad * objController.curDeg);
                            objPos.y = hcPos.y + areaDis* Mathf.Sin(Mathf.Deg2Rad * objController.curDeg);
                            objController.MBody.Pos = objPos;
                            
                            // A spent orb keeps orbiting while invisible. reviveTime counts down
                            // by deltTime, and at zero or below the orb is marked alive and the
                            // alpha of its sprite and of every child sprite returns to 1.
                            if (!objController.alive)
                            {
                                //死亡或者
                                objController.reviveTime -= deltTime;
                                if (objController.reviveTime <= 0)
                                {
                                    objController.alive = true;
                                    var spr = objController.MGameObject.GetComponent<SpriteRenderer>();
                                    var spColor = spr.color;
                                    spColor.a = 1;
                                    spr.color = spColor;

                                    var chSprs = objController.MGameObject.GetComponentsInChildren<SpriteRenderer>();
                                    foreach (var chSpr in chSprs)
                                    {
                                        var chSpColor = chSpr.color;
                                        chSpColor.a = 1;
                                        chSpr.color = chSpColor;
                                    }
                                }
                            }
                        };
                        // Only a live orb reacts to contacts.
                        objController.contactBeginFunc = (ConcactInfo info) =>
                        {
                         

                            if (objController.alive)
                            {
                                var anotherBody = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
                                if (anotherBody.MGameObject.CompareTag("Hero"))
                                {
                                    var otherHc = anotherBody.MGameObject.GetComponent<HeroBase>();
                                    // Live enemy heroes get the hostile effect. Any other hero,
                                    // whether a teammate, the owner or a dead enemy, goes to the
                                    // else branch below.
                                    if (otherHc.TeamId != hc_.TeamId && otherHc.Alive)
                                    {
                                        if (objController.flag == 1 || objController.flag == 4)
                                        {
                                            // Flags 1 and 4 deal damage at once through a
                                            // temporary AttackController owned by hc_. It uses
                                            // PerDamage of Effect/100 from entry 108604 and a crit
                                            // value from the owner's attributes, and its game
                                            // object is destroyed right after getHurt.
                                            var atkObj1 = new GameObject();
                                            var attackCtr1 = atkObj1.AddComponent<AttackController>();
                                            attackCtr1.isSkill = true;
                                            attackCtr1.setOwner(hc_, false);
                                            attackCtr1.PerDamage = BaseData.SubBuffBaseMap[86][108604].Effect / 100f;
                                            attackCtr1.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
                                            otherHc.getHurt(attackCtr1);
                                            Object.Destroy(atkObj1);
                                        }
                                        else if (objController.flag == 2 || objController.flag == 5)
                                        {
                                            // Flags 2 and 5 add DT_QBT_SKILL2_DIZZ and flags 3 and
                                            // 6 add DT_QBT_SKILL2_SILENCE, using the Effect of
                                            // entries 108605 and 108606 and a time argument of -1.
                                            otherHc.buffManager.addBuff(SkillFactory.createBuff(
                                                new BuffParam((int)BuffType.DT_QBT_SKILL2_DIZZ, BaseData.SubBuffBaseMap[86][108605].Effect,
                                                    -1),
                                                otherHc));
                                        }
                                        else if (objController.flag == 3 || objController.flag == 6)
                                        {
                                            otherHc.buffManager.addBuff(SkillFactory.createBuff(
                                                new BuffParam((int)(BuffType.DT_QBT_SKILL2_SILENCE),BaseData.SubBuffBaseMap[86][108606].Effect,
                                                    -1),
                                                otherHc));
                                        }
                                        
                                        // An explosion effect appears at the target and the orb is
                                        // spent: alive becomes false, reviveTime is set to 1 and
                                        // its sprites' alpha drops to 0. updateFunc undoes this
                                        // once deltTime has used up that 1.
                                        string strRes = "baozha_qbt_skill_2_70";
                                        if (hc_.SkinId == 76)
                                        {
                                            strRes = "baozha_qbt_skill_2_76";
                                        }
                                        else if (hc_.SkinId == 121)
                                        {
                                            strRes = "baozha_qbt_skill_2_121";
                                        }
                                        var effectObj = SingtonMgr.effectFactory.createEffect(strRes);
                                        effectObj.name = strRes;
                                        effectObj.transform.position = otherHc.transform.position;
                                        objController.alive = false;
                                        var spr = objController.MGameObject.GetComponent<SpriteRenderer>();
                                        var spColor = spr.color;
                                        spColor.a = 0;
                                        spr.color = spColor;
                                        
                                        objController.reviveTime = 1;
                                        var chSprs = objController.MGameObject.GetComponentsInChildren<SpriteRenderer>();
                                        foreach (var chSpr in chSprs)
                                        {
                                            var chSpColor = chSpr.color;
                                            chSpColor.a = 0;
                                            chSpr.color = chSpColor;
                                        }
                                    }
                                    else
                                    {
                                        // Heroes that are not live enemies get raw buff type ids
                                        // 20001, 10036 or 10037, chosen by the same flag pairs and
                                        // table entries. They see the other explosion resource,
                                        // and the orb is spent in the same way.
                                        if (objController.flag == 1 || objController.flag == 4)
                                        {
                                            otherHc.buffManager.addBuff(SkillFactory.createBuff(
                                                new BuffParam(20001, BaseData.SubBuffBaseMap[86][108604].Effect,
                                                    -1),
                                                otherHc));
                                        }
                                        else if (objController.flag == 2 || objController.flag == 5)
                                        {
                                            otherHc.buffManager.addBuff(SkillFactory.createBuff(
                                                new BuffParam(10036, BaseData.SubBuffBaseMap[86][108605].Effect,
                                                    -1),
                                                otherHc));
                                        }
                                        else if (objController.flag == 3 || objController.flag == 6)
                                        {
                                            otherHc.buffManager.addBuff(SkillFactory.createBuff(
                                                new BuffParam(10037,BaseData.SubBuffBaseMap[86][108606].Effect,
                                                    -1),
                                                otherHc));
                                        }
                                        string strRes = "baozha_qbt_skill_1_70";
                                        if (hc_.SkinId == 76)
                                        {
                                            strRes = "baozha_qbt_skill_1_76";
                                        }
                                        else if (hc_.SkinId == 121)
                                        {
                                            strRes = "baozha_qbt_skill_1_121";
                                        }

                                        var effectObj = SingtonMgr.effectFactory.createEffect(strRes);
                                        effectObj.name = strRes;
                                        effectObj.transform.position = otherHc.transform.position;
                                        objController.alive = false;
                                        var spr = objController.MGameObject.GetComponent<SpriteRenderer>();
                                        var spColor = spr.color;
                                        spColor.a = 0;
                                        spr.color = spColor;
                                        
                                        objController.reviveTime = 1;
                                        var chSprs = objController.MGameObject.GetComponentsInChildren<SpriteRenderer>();
                                        foreach (var chSpr in chSprs)
                                        {
                                            var chSpColor = chSpr.color;
                                            chSpColor.a = 0;
                                            chSpr.color = chSpColor;
                                        }

                                    }
                                }
                            }
                        };
                    }
                }

                // The tick returns true whether or not orbs were built on it.
                return true;
            }
        };
    }
}
