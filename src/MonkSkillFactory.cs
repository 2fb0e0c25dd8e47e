/*
 * Implements a three-step melee skill chain. Each cast grants attack and penetration bonuses, then
 * advances the hero's UseSkillStep counter to pick one of three buffs. Steps one and two lock the
 * hero into a forward dash and carry a trigger rectangle that hits the first enemy hero, tower or
 * ore and then ends its own buff. Step three holds the hero in place with a circular trigger that
 * can hit several targets for one second. Every step spawns a physics body that follows the hero
 * each update, and uses a temporary AttackController as the damage carrier. Values come from group
 * 150 of BaseData.SubBuffBaseMap.
 */
using System;
using UnityEngine;

public class MonkSkillFactory
{
    public MonkSkillFactory()
    {
    }

    /// <summary>
    /// Entry point for one cast. It applies the shared bonuses, then returns the buff for the
    /// current step. The caller is expected to add the returned buff to toHero.
    /// </summary>
    public static BuffBase createMonkSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
    {
        AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip((string)HeroConfig.SoundResDic[0x3f][2]));
        // Both bonuses are self-buffs on toHero. Their strength is the table Effect divided by 100
        // (for example, 20 becomes 0.2), and they last for the table Time.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(115001, (float)BaseData.SubBuffBaseMap[150][115001].Effect / 100f, (float)BaseData.SubBuffBaseMap[150][115001].Time, 0f, null), toHero, toHero, 0f));
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddAdPenPerBuff(new BuffParam(115002, (float)BaseData.SubBuffBaseMap[150][115002].Effect / 100f, (float)BaseData.SubBuffBaseMap[150][115002].Time, 0f, null), toHero, toHero, 0f));
        // createMonkBeSkill runs only when toHero is actually a HeroController. Other HeroBase
        // types skip it.
        HeroController heroController = toHero as HeroController;
        if (heroController != null)
        {
            heroController.createMonkBeSkill();
        }
        // Trace: step 0 returns skill 1 and sets the step to 1. Step 1 returns skill 2 and sets it
        // to 2. Any other value returns skill 3 and resets the step to 0. Only the first two casts
        // call resetSkillTime.
        if (toHero.UseSkillStep == 0)
        {
            toHero.getSkillManager().resetSkillTime(false, 1);
            toHero.UseSkillStep++;
            return MonkSkillFactory.createMonkSkill1Buff(buffParam, toHero, fromHero, 0f);
        }
        if (toHero.UseSkillStep == 1)
        {
            toHero.getSkillManager().resetSkillTime(false, 1);
            toHero.UseSkillStep++;
            return MonkSkillFactory.createMonkSkill2Buff(buffParam, toHero, fromHero, 0f);
        }
        toHero.UseSkillStep = 0;
        return MonkSkillFactory.createMonkSkill3Buff(buffParam, toHero, fromHero, 0f);
    }

    /// <summary>
    /// Dash step one, under buff type 115097. The contact handler ends the buff by this type, so
    /// the value must match what endBuffByType receives.
    /// </summary>
    public static BuffBase createMonkSkill1Buff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 115097;
        // Skills one and two share entry 115003: its Time sets the dash length and its Effect sets
        // the dash speed.
        buffBase.Time = BaseData.SubBuffBaseMap[150][115003].Time;
        buffBase.Effect = 1f;
        buffBase.startFunc = delegate
        {
            toHero.SetAnimation("rifleshoot2_1", true, 1);
            toHero.Stop = true;
            toHero.setGravitySacel(0f);
            toHero.setVelocityY(0f);
            // Gravity and vertical speed are zeroed first, so the dash stays horizontal. For
            // example, FaceDir -1 with Effect 1200 gives x velocity -12.
            toHero.setVelocityX((float)toHero.FaceDir * (float)BaseData.SubBuffBaseMap[150][115003].Effect / 100f);
            // Skin 0xe7 gets a visual effect as the carrier object. Other skins get an empty
            // GameObject, and the same skin test is passed to createObject.
            GameObject myGameObject = (toHero.SkinId != 0xe7) ? new GameObject() : SingtonMgr.effectFactory.createEffect("effect_skill1EffectBack231");
            // Parenting to rotateNode places the carrier 0.1 above the hero's pivot. Forcing the x
            // scale positive keeps the effect facing the hero's own orientation.
            myGameObject.transform.parent = toHero.rotateNode;
            Vector2 localPosition = myGameObject.transform.localPosition;
            localPosition.x = 0f;
            localPosition.y = 0.1f;
            myGameObject.transform.localPosition = localPosition;
            Vector2 localScale = myGameObject.transform.localScale;
            localScale.x = Mathf.Abs(localScale.x);
            myGameObject.transform.localScale = localScale;
            // The ObjectController's lifetime is set to the buff's Time, so the hitbox lasts
            // exactly as long as the dash.
            ObjectController objectController = SingtonMgr.objectFactory.createObject(myGameObject, toHero.SkinId == 0xe7);
            objectController.Time = (float)buffBase.Time;
            // Each cast creates a fresh physics body with no gravity, placed at the hero's current
            // position.
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = myGameObject;
            mBody.EventDispter = objectController;
            mBody.GravitySacel = 0f;
            mBody.IsStatic = false;
            mBody.Pos = toHero.MBody.Pos;
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Rect;
            shapeInfo.isTrigger = true;
            // The hitbox is 1.5 times the hero's body in each dimension. For example, a 1 by 2
            // body gives a 1.5 by 3 trigger.
            shapeInfo.width = 1.5f * (float)toHero.bodyW;
            shapeInfo.height = 1.5f * (float)toHero.bodyH;
            // Category BulletBit with mask HeroBit determines which bodies raise contact events on
            // this trigger.
            shapeInfo.categoryBit = Constant.BulletBit;
            shapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(shapeInfo);
            objectController.MBody = mBody;
            // Re-snaps the body to the hero every update, so the hitbox travels with the dash.
            objectController.updateFunc = delegate (float time)
            {
                mBody.Pos = toHero.MBody.Pos;
            };
            objectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                // A contact reports both bodies, so comparing Ids selects the one that is not this
                // hitbox.
                PhysicsBody body = (info.Body1.Id != mBody.Id) ? info.Body1 : info.Body2;
                if (body.MGameObject == null)
                {
                    return;
                }
                // A temporary GameObject holds the AttackController that carries the damage
                // multiplier and owner into getHurt. It is destroyed at the end of the handler.
                GameObject go = new GameObject();
                AttackController attackController = go.AddComponent<AttackController>();
                attackController.isSkill = true;
                attackController.DamageMult = (float)BaseData.SubBuffBaseMap[150][115004].Effect / 100f;
                attackController.setOwner(toHero, false);
                // The tag selects the damage path. Heroes are compared against toHero's team,
                // while towers and ores are compared against fromHero's team.
                if (body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase component = body.MGameObject.GetComponent<HeroBase>();
                    if (component.TeamId != toHero.TeamId)
                    {
                        component.getHurt(attackController, 1);
                        // Ending the buff on the first enemy hit runs endFunc, which stops the
                        // dash and releases the hero.
                        toHero.buffManager.endBuffByType(115097);
                    }
                }
                else if (body.MGameObject.CompareTag("Tower"))
                {
                    Tower component2 = body.MGameObject.GetComponent<Tower>();
                    if (component2 != null && component2.TeamId != fromHero.TeamId)
                    {
                        component2.getHurt(attackController);
                        toHero.buffManager.endBuffByType(115097);
                    }
                }
                else if (body.MGameObject.CompareTag("Ore"))
                {
                    Ore component3 = body.MGameObject.GetComponent<Ore>();
                    if (component3 != null && component3.TeamId != fromHero.TeamId)
                    {
                        component3.getHurt(attackController, 1);
                        toHero.buffManager.endBuffByType(115097);
                    }
                }
                // Reached on every path after the null check, so the temporary carrier is removed
                // whether or not anything was hit.
                UnityEngine.Object.Destroy(go);
            };
            return true;
        };
        // Restores control: clears animation layer 1, sets Stop to false, returns gravity to 1 and
        // zeroes velocity.
        buffBase.endFunc = delegate
        {
            toHero.ClearAnimation(1);
            toHero.Stop = false;
            toHero.setGravitySacel(1f);
            toHero.setVelocity(new Vector2(0f, 0f));
            toHero.setMoving(false, 0);
            // Entries 1 and 2 of keyCanTouch are set back to true only when the hero's Uid equals
            // AppDelegate.UID.
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// Dash step two, under buff type 115098. It mirrors step one but uses damage entry 115005, and
    /// on a hero hit it also applies a slow.
    /// </summary>
    public static BuffBase createMonkSkill2Buff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 115098;
        // Reuses entry 115003, so dashes one and two share the same duration and speed.
        buffBase.Time = BaseData.SubBuffBaseMap[150][115003].Time;
        buffBase.Effect = 1f;
        buffBase.startFunc = delegate
        {
            toHero.SetAnimation("rifleshoot2_2", true, 1);
            toHero.Stop = true;
            toHero.setGravitySacel(0f);
            toHero.setVelocityY(0f);
            toHero.setVelocityX((float)toHero.FaceDir * (float)BaseData.SubBuffBaseMap[150][115003].Effect / 100f);
            GameObject myGameObject = (toHero.SkinId != 0xe7) ? new GameObject() : SingtonMgr.effectFactory.createEffect("effect_skill1EffectBack231");
            myGameObject.transform.parent = toHero.rotateNode;
            Vector2 localPosition = myGameObject.transform.localPosition;
            localPosition.x = 0f;
            localPosition.y = 0.1f;
            myGameObject.transform.localPosition = localPosition;
            Vector2 localScale = myGameObject.transform.localScale;
            localScale.x = Mathf.Abs(localScale.x);
            myGameObject.transform.localScale = localScale;
            ObjectController objectController = SingtonMgr.objectFactory.createObject(myGameObject, toHero.SkinId == 0xe7);
            objectController.Time = (float)buffBase.Time;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = myGameObject;
            mBody.EventDispter = objectController;
            mBody.GravitySacel = 0f;
            mBody.IsStatic = false;
            mBody.Pos = toHero.MBody.Pos;
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Rect;
            shapeInfo.isTrigger = true;
            shapeInfo.width = 1.5f * (float)toHero.bodyW;
            shapeInfo.height = 1.5f * (float)toHero.bodyH;
            shapeInfo.categoryBit = Constant.BulletBit;
            shapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(shapeInfo);
            objectController.MBody = mBody;
            objectController.updateFunc = delegate (float time)
            {
                mBody.Pos = toHero.MBody.Pos;
            };
            objectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody body = (info.Body1.Id != mBody.Id) ? info.Body1 : info.Body2;
                if (body.MGameObject == null)
                {
                    return;
                }
                GameObject go = new GameObject();
                AttackController attackController = go.AddComponent<AttackController>();
                attackController.isSkill = true;
                attackController.DamageMult = (float)BaseData.SubBuffBaseMap[150][115005].Effect / 100f;
                attackController.setOwner(toHero, false);
                if (body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase component = body.MGameObject.GetComponent<HeroBase>();
                    if (component.TeamId != toHero.TeamId)
                    {
                        component.getHurt(attackController, 1);
                        // The slow strength is entry 115006's Effect divided by 100, and it lasts
                        // for that entry's Time. It is applied only to enemy heroes, not to towers
                        // or ores.
                        component.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(115006, (float)BaseData.SubBuffBaseMap[150][115006].Effect / 100f, (float)BaseData.SubBuffBaseMap[150][115006].Time, 0f, null), component, toHero, 0f));
                        // Ends this step's own buff type, 115098, so the dash stops after the
                        // first enemy is hit.
                        toHero.buffManager.endBuffByType(115098);
                    }
                }
                else if (body.MGameObject.CompareTag("Tower"))
                {
                    Tower component2 = body.MGameObject.GetComponent<Tower>();
                    if (component2 != null && component2.TeamId != fromHero.TeamId)
                    {
                        component2.getHurt(attackController);
                        toHero.buffManager.endBuffByType(115098);
                    }
                }
                else if (body.MGameObject.CompareTag("Ore"))
                {
                    Ore component3 = body.MGameObject.GetComponent<Ore>();
                    if (component3 != null && component3.TeamId != fromHero.TeamId)
                    {
                        component3.getHurt(attackController, 1);
                        toHero.buffManager.endBuffByType(115098);
                    }
                }
                UnityEngine.Object.Destroy(go);
            };
            return true;
        };
        buffBase.endFunc = delegate
        {
            toHero.ClearAnimation(1);
            toHero.Stop = false;
            toHero.setGravitySacel(1f);
            // Unlike step one, which sets velocity to zero directly, this calls resetXYSpeed.
            toHero.resetXYSpeed();
            toHero.setMoving(false, 0);
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// Final step, under buff type 115099. The hero stands still while a circular trigger centred
    /// on it deals damage for a fixed duration.
    /// </summary>
    public static BuffBase createMonkSkill3Buff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = 115099;
        // Uses a fixed duration of 1 instead of a table value, and this same value sets the
        // hitbox's lifetime.
        buffBase.Time = 1f;
        buffBase.Effect = 1f;
        buffBase.startFunc = delegate
        {
            toHero.SetAnimation("rifleshoot2_3", false, 1);
            toHero.Stop = true;
            toHero.setGravitySacel(0f);
            toHero.resetXYSpeed();
            // Skin 0xe7 schedules two effects 0.3 and 0.4 after start, placed in front of the hero
            // on rotateNode. Other skins spawn no visuals here.
            if (toHero.SkinId == 0xe7)
            {
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.3f, delegate
                {
                    GameObject gameObject = SingtonMgr.effectFactory.createEffect("effect_skill3EffectFront231");
                    gameObject.transform.parent = toHero.rotateNode;
                    Vector2 localPosition = gameObject.transform.localPosition;
                    localPosition.x = 1f;
                    localPosition.y = 0.61f;
                    gameObject.transform.localPosition = localPosition;
                    Vector2 localScale = gameObject.transform.localScale;
                    localScale.x = Mathf.Abs(localScale.x);
                    gameObject.transform.localScale = localScale;
                }, 1);
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.4f, delegate
                {
                    GameObject gameObject = SingtonMgr.effectFactory.createEffect("effect_skill3EffectBack231");
                    gameObject.transform.parent = toHero.rotateNode;
                    Vector2 localPosition = gameObject.transform.localPosition;
                    localPosition.x = 1f;
                    localPosition.y = 0.53f;
                    gameObject.transform.localPosition = localPosition;
                    Vector2 localScale = gameObject.transform.localScale;
                    localScale.x = Mathf.Abs(localScale.x);
                    gameObject.transform.localScale = localScale;
                }, 1);
            }
            // The hitbox carrier here is always an empty GameObject. It is not parented to the
            // hero and follows only through updateFunc.
            GameObject gameObject2 = new GameObject();
            ObjectController objectController = SingtonMgr.objectFactory.createObject(gameObject2, false);
            objectController.Time = (float)buffBase.Time;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = gameObject2;
            mBody.EventDispter = objectController;
            mBody.GravitySacel = 0f;
            mBody.IsStatic = false;
            mBody.Pos = toHero.MBody.Pos;
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Circle;
            shapeInfo.isTrigger = true;
            // The radius is entry 115009's Effect divided by 100. For example, 250 gives a radius
            // of 2.5.
            shapeInfo.radius = (float)BaseData.SubBuffBaseMap[150][115009].Effect / 100f;
            shapeInfo.categoryBit = Constant.BulletBit;
            shapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(shapeInfo);
            objectController.MBody = mBody;
            objectController.updateFunc = delegate (float time)
            {
                mBody.Pos = toHero.MBody.Pos;
            };
            // Unlike steps one and two, this handler never ends the buff, so each target whose
            // contact begins during the second is hit.
            objectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody body = (info.Body1.Id != mBody.Id) ? info.Body1 : info.Body2;
                if (body.MGameObject == null)
                {
                    return;
                }
                GameObject go = new GameObject();
                AttackController attackController = go.AddComponent<AttackController>();
                attackController.isSkill = true;
                attackController.DamageMult = (float)BaseData.SubBuffBaseMap[150][115007].Effect / 100f;
                attackController.setOwner(toHero, false);
                if (body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase component = body.MGameObject.GetComponent<HeroBase>();
                    if (component.TeamId != toHero.TeamId)
                    {
                        component.getHurt(attackController, 1);
                        // Enemy heroes are also stunned by the dizziness buff for entry 115008's
                        // Time. Towers and ores only take damage.
                        component.buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(new BuffParam(115008, 1f, (float)BaseData.SubBuffBaseMap[150][115008].Time, 0f, null), component, toHero, 0f));
                    }
                }
                else if (body.MGameObject.CompareTag("Tower"))
                {
                    Tower component2 = body.MGameObject.GetComponent<Tower>();
                    if (component2 != null && component2.TeamId != fromHero.TeamId)
                    {
                        component2.getHurt(attackController);
                    }
                }
                else if (body.MGameObject.CompareTag("Ore"))
                {
                    Ore component3 = body.MGameObject.GetComponent<Ore>();
                    if (component3 != null && component3.TeamId != fromHero.TeamId)
                    {
                        component3.getHurt(attackController, 1);
                    }
                }
                UnityEngine.Object.Destroy(go);
            };
            return true;
        };
        // Does not call ClearAnimation, unlike the two dash steps. Otherwise it restores the same
        // state.
        buffBase.endFunc = delegate
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1f);
            toHero.resetXYSpeed();
            toHero.setMoving(false, 0);
            if (toHero.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// A marker buff of type 115199 with Effect 1. No start or end callbacks are set here.
    /// </summary>
    public static BuffBase createMonkBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
    {
        return new BuffBase
        {
            Effect = 1f,
            Type = 115199
        };
    }
}
