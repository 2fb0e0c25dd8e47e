/*
 * Builds BuffBase objects and scene objects for several hero skills in the partial SkillFactory
 * class. Each factory method sets a buff's type, timing and Effect value, may change hero state at
 * once, and attaches startFunc, effectFunc or endFunc delegates that capture the heroes and
 * positions read at creation. Many delegates spawn a GameObject wrapped by an ObjectController
 * with a lifetime, plus a PhysicsBody whose shapes either block movement or act as triggers.
 * Contact callbacks on those controllers then add buffs to, end buffs on, or damage objects of
 * another team. Hero state switched off at creation is restored in a later delegate, and the local
 * player's key-touch flags are set back to true there.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 技能buff工厂
/// </summary>
partial class SkillFactory
{
    #region dczj
    /// <summary>
    /// Picks the variant from the target hero's Jumping flag at call time: an airborne hero gets
    /// createDCZJSkillBuff2, a grounded one gets createDCZJSkillBuff1, and all arguments are passed
    /// through unchanged.
    /// </summary>
    static public BuffBase createDCZJSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        if (toHero.Jumping)
        {
            return createDCZJSkillBuff2(param, toHero, fromHero, val);
        }
        else
        {
            return createDCZJSkillBuff1(param, toHero, fromHero, val);
        }
    }

    /// <summary>
    /// Grounded variant: dashes the hero forward at once, then its startFunc stops the hero and
    /// builds a blocking frame and an enemy-affecting area at the spot where the hero stood when
    /// the buff was created.
    /// </summary>
    static public BuffBase createDCZJSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110500;
        buff.Time = 3.0f;
        buff.DelayTime = 0.3f;
        // Position and facing are captured now, so the frame is placed at the starting point of
        // the dash, not where the hero ends up.
        Vector2 heroOriginPos = toHero.getRPosition();
        int heroOriginFaceDir = toHero.FaceDir;
        // Launches the hero horizontally at 20 units per second in its facing direction; with
        // FaceDir -1 the velocity is (-20, 0).
        toHero.setVelocity(new Vector2(heroOriginFaceDir * 20, 0));
        toHero.SetAnimation("rifleshoot2_1", false, 1);
        // Stop and canControl stay off until startFunc runs, so the player cannot steer during the
        // dash.
        toHero.Stop = true;
        toHero.canControl = false;
        buff.startFunc = delegate ()
        {
            toHero.Stop = false;
            toHero.canControl = true;
            toHero.setVelocity(new Vector2(0, 0));
            toHero.setMoving(false);
            // Only the hero owned by this client re-enables key-touch slots 1 and 2.
            if (toHero.Uid == (ObscuredString)AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            
            // it's a platform
            GameObject platformObj = new GameObject();
            platformObj.transform.position = heroOriginPos;
            platformObj.tag = "Ground";
            ObjectController platform = SingtonMgr.objectFactory.createObject(platformObj, false);
            platform.Time = 3.0f;
            PhysicsBody gPhysicsBody = PhysicsWorld.Instance.createBody();
            gPhysicsBody.MGameObject = platformObj;
            gPhysicsBody.EventDispter = platform;
            gPhysicsBody.GravitySacel = 0.0f;
            gPhysicsBody.IsStatic = false;
            // The body sits one unit above the start point; when facing left it is shifted 5 units
            // back so the frame still lies on the hero's facing side. Example: start (10, 0)
            // facing left gives body position (5, 1).
            gPhysicsBody.Pos = new Vector2(platformObj.transform.position.x + (heroOriginFaceDir == 1 ? 0 : -5), platformObj.transform.position.y + 1f);

            // The four rectangles form a hollow box: two 1.2 x 4 walls at offsetX 0 and 5, and two
            // 5 x 1.2 bars at offsetX 2 and offsetY +2 and -2. They are solid, collide with heroes
            // and bullets, and share groudBit flagId + 1 tied to the caster.
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = false;
            shape.width = 1.2f;
            shape.height = 4;
            shape.categoryBit = Constant.FloorBit;
            shape.maskBit = Constant.HeroBit + Constant.BulletBit;
            shape.groudBit = toHero.flagId + 1;
            gPhysicsBody.createShape(shape);

            ShapeInfo shape1 = new ShapeInfo();
            shape1.type = ShapeType.Rect;
            shape1.isTrigger = false;
            shape1.width = 1.2f;
            shape1.height = 4;
            shape1.categoryBit = Constant.FloorBit;
            shape1.maskBit = Constant.HeroBit + Constant.BulletBit;
            shape1.groudBit = toHero.flagId + 1;
            shape1.offsetX = 5;
            gPhysicsBody.createShape(shape1);

            ShapeInfo shape2 = new ShapeInfo();
            shape2.type = ShapeType.Rect;
            shape2.isTrigger = false;
            shape2.width = 5;
            shape2.height = 1.2f;
            shape2.categoryBit = Constant.FloorBit;
            shape2.maskBit = Constant.HeroBit + Constant.BulletBit;
            shape2.groudBit = toHero.flagId + 1;
            shape2.offsetX = 2;
            shape2.offsetY = 2;
            gPhysicsBody.createShape(shape2);

            ShapeInfo shape3 = new ShapeInfo();
            shape3.type = ShapeType.Rect;
            shape3.isTrigger = false;
            shape3.width = 5;
            shape3.height = 1.2f;
            shape3.categoryBit = Constant.FloorBit;
            shape3.maskBit = Constant.HeroBit + Constant.BulletBit;
            shape3.groudBit = toHero.flagId + 1;
            shape3.offsetX = 2;
            shape3.offsetY = -2;
            gPhysicsBody.createShape(shape3);

            platform.MBody = gPhysicsBody;

            // Skin 113 uses its own area effect asset; every other skin uses the default one.
            string areaEffectName = "dczj110_area";
            if (toHero.SkinId == 113)
            {
                areaEffectName = "dczj113_area";
            }
            GameObject areaEffect = SingtonMgr.effectFactory.createEffect(areaEffectName);
            // Centre is 2.5 units into the frame's span, with the same 5-unit shift for left
            // facing, so the effect overlaps the box built above.
            areaEffect.transform.position = new Vector2(heroOriginPos.x + 2.5f + (heroOriginFaceDir == 1 ? 0 : -5), heroOriginPos.y + 1f);
            areaEffect.name = areaEffectName;
            Vector3 scale = areaEffect.transform.localScale;
            scale.x = 3f;
            scale.y = 3f;
            areaEffect.transform.localScale = scale;
            ObjectController areaEffectObjectController = SingtonMgr.objectFactory.createObject(areaEffect, true);
            areaEffectObjectController.Time = 3.0f;
            // A static trigger body with a 5 x 5 sensor shape that only reports heroes; it lives
            // as long as its controller, 3 seconds.
            PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
            atkBody.MGameObject = areaEffect;
            atkBody.EventDispter = areaEffectObjectController;
            atkBody.GravitySacel = 0.0f;
            atkBody.IsStatic = true;
            atkBody.Pos = areaEffect.transform.position;

            ShapeInfo shapeArea = new ShapeInfo();
            shapeArea.type = ShapeType.Rect;
            shapeArea.isTrigger = true;
            shapeArea.width = 5f;
            shapeArea.height = 5f;
            shapeArea.categoryBit = Constant.SensorBit;
            shapeArea.maskBit = Constant.HeroBit;
            atkBody.createShape(shapeArea);

            areaEffectObjectController.MBody = atkBody;
            areaEffectObjectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                // A contact pair can list this body as either Body1 or Body2, so the other body is
                // chosen by comparing Ids.
                PhysicsBody b = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                if (b.MGameObject && b.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                    if (toHero.TeamId != hero.TeamId)
                    {
                        // Enemies entering the area get buff 10021 for 3 seconds; leaving the area
                        // ends it early through contactEndFunc, so the buff lasts only while the
                        // hero stays inside.
                        hero.buffManager.addBuff(createBuff(new BuffParam(10021, 3.0f, 3.0f, 1, null), hero, toHero, 3.0f));
                    }
                }
            };
            areaEffectObjectController.contactEndFunc = delegate (ConcactInfo info)
            {
            	PhysicsBody b = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                if (b.MGameObject && b.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                    if (toHero.TeamId != hero.TeamId)
                    {
                        hero.buffManager.endBuffByType(10021);
                    }
                }
            };
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Spawns a short-lived copy of a hero's skeleton that falls and hurts enemy heroes it touches.
    /// It is used as the per-tick projectile of createDCZJSkillBuff2.
    /// </summary>
    static public void createDCZJGhost(Vector2 pos, HeroBase fromHero, int faceDir)
    {
        // The skeleton asset is chosen by the hero's SkinId, so the ghost matches the hero's look.
        var spineObj = UnityEngine.Object.Instantiate(View.ui.getSpineAsset("skeleton" + fromHero.SkinId, fromHero.SkinId));
        Vector3 scale = spineObj.transform.localScale;
        // Negating scale.x mirrors the skeleton for left facing; any other faceDir keeps the
        // asset's scale.
        if (faceDir == -1)
        {
            scale.x = scale.x * -1;
        }
        spineObj.transform.localScale = scale;
        // The animation loops on track 2 for the ghost's whole 0.8-second life.
        spineObj.GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(2, "rifleshoot2_2", true);
        spineObj.transform.position = pos;

        ObjectController spineObject = SingtonMgr.objectFactory.createObject(spineObj, false);
        spineObject.Time = 0.8f;
        PhysicsBody spineBody = PhysicsWorld.Instance.createBody();
        spineBody.MGameObject = spineObj;
        spineBody.EventDispter = spineObject;
        // Gravity scale 10 with a non-static body makes the ghost drop fast after it spawns.
        spineBody.GravitySacel = 10f;
        spineBody.IsStatic = false;
        spineBody.Pos = pos;
        
        ShapeInfo shape = new ShapeInfo();
        shape.type = ShapeType.Rect;
        shape.isTrigger = true;
        shape.width = 2.0f;
        shape.height = 2.0f;
        shape.categoryBit = Constant.SensorBit;
        shape.maskBit = Constant.HeroBit;
        spineBody.createShape(shape);

        spineObject.MBody = spineBody;
        spineObject.contactBeginFunc = delegate (ConcactInfo info)
        {
            PhysicsBody b = info.Body1.Id == spineBody.Id ? info.Body2 : info.Body1;
            if (b.MGameObject == null)
            {
                return;
            }

            if (b.MGameObject.CompareTag("Hero"))
            {
                HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                if (hero != null && hero.TeamId != fromHero.TeamId)
                {
                    // Every enemy hero touched gets buff 10007 for 1 second, before the bonus-hit
                    // roll.
                    hero.getBuffManager().addBuff(createBuff(new BuffParam(10007, 1.0f, 1.0f, 0, null), hero, fromHero));

                    // Seeding with the current frame makes the roll depend only on
                    // AppDelegate.curFrame, so code that rolls on the same frame gets the same
                    // result.
                    UnityEngine.Random.seed = AppDelegate.curFrame;
                    // Range(0, 100) gives 0..99, and the test below uses <=, so a chance of 30
                    // succeeds on 31 of 100 values (31%), and the doubled 60 in DESTROY battles
                    // succeeds on 61.
                    int randInt = UnityEngine.Random.Range(0, 100);
                    int critChance = 30;
                    if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.DESTROY)
                    {
                        critChance = 2 * critChance;
                    }
                    if (randInt <= critChance)
                    {
                        // A temporary GameObject carries an AttackController owned by fromHero so
                        // getHurt can read the source and PerDamage; it is destroyed right after
                        // the hit.
                        GameObject attackGB = new GameObject();
                        AttackController attackObj = attackGB.AddComponent<AttackController>();
                        attackObj.setOwner(fromHero);
                        attackObj.PerDamage = 1.0f;
                        hero.getHurt(attackObj, 1);
                        GameObject.Destroy(attackGB);
                    }
                }
            }
        };
    }

    /// <summary>
    /// Airborne variant: hides the caster, freezes it in place, spawns a trail of falling ghosts
    /// while the buff runs, and restores the caster at its start point in endFunc.
    /// </summary>
    static public BuffBase createDCZJSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110500;
        buff.EffectTime = 0.1f;
        // EffectTime 0.1 times 4 gives a total Time of 0.4 seconds.
        buff.Time = buff.EffectTime * 4f;
        buff.Step = 0;
        // This variant reads position, facing and the hero to hide from fromHero, not toHero.
        Vector2 heroOrginPos = fromHero.getRPosition();
        int heroOrginFaceDir = fromHero.FaceDir;
        fromHero.canControl = false;
        fromHero.setVelocity(new Vector2(0, 0));
        fromHero.setMoving(false);
        // Deactivating the GameObject hides the hero; together with zero gravity and Stop it stays
        // where it was until endFunc.
        fromHero.gameObject.SetActive(false);
        fromHero.Stop = true;
        fromHero.setGravitySacel(0.0f);
        // Adds buff 10052 to the caster with no heroes attached and a duration equal to this
        // buff's Time.
        fromHero.buffManager.addBuff(createBuff(new BuffParam(10052, 1.0f, buff.Time, 0), null, null));
        buff.startFunc = delegate ()
        {
            // The first ghost spawns exactly at the start point and raises Step to 1.
            createDCZJGhost(heroOrginPos, toHero, heroOrginFaceDir);
            buff.Step++;
            return true;
        };
        buff.effectFunc = delegate ()
        {
            // Later ghosts step out 2 units per Step along the facing and 2 units higher. Example:
            // start (10, 0) facing right gives (12, 2) at Step 1, then (14, 2) at Step 2.
            createDCZJGhost(new Vector2(heroOrginPos.x + buff.Step * 2 * heroOrginFaceDir, heroOrginPos.y + 2f), toHero, heroOrginFaceDir);
            buff.Step++;
            return true;
        };
        buff.endFunc = delegate ()
        {
            fromHero.Stop = false;
            fromHero.setGravitySacel(1f);
            fromHero.setVelocity(new Vector2(0, 0));
            fromHero.setMoving(false);
            if (fromHero.Uid == (ObscuredString)AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            // Moving the body back to the captured origin makes the hero reappear where it
            // vanished, not where the ghosts reached.
            fromHero.MBody.Pos = heroOrginPos;
            fromHero.canControl = true;
            fromHero.gameObject.SetActive(true);
            return true;
        };
        return buff;
    }
    /// <summary>
    /// 名刀中绽放异彩被攻击的buff
    /// </summary>
    static public BuffBase createDCZJBeSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110600;
        buff.EffectTime = 0.1f;
        buff.effectFunc = delegate ()
        {
            if (toHero.DCZJHitCnt > 0)
            {
                toHero.DCZJNoAtkTime += buff.EffectTime;
                if (toHero.DCZJNoAtkTime > 1f)
                {
                    toHero.DCZJHitCnt = 0;
                    toHero.DCZJNoAtkTime = 0;

                    toHero.buffManager.endBuffByType(110601);
                    toHero.buffManager.endBuffByType(110602);
                    toHero.buffManager.endBuffByType(110603);
                }
            }
            return true;
        };
        return buff;
    }

    /// <summary>
    /// 天网恢恢对应的护盾
    /// </summary>
    static public BuffBase createDCZJAddProtectedShieldBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110601;
        buff.Time = 3f;
        buff.Effect = 10000f;
        buff.startFunc = delegate ()
        {
            toHero.getAttrManager().HuDunHp = buff.Effect;
            // The effect is named "effect_dun" so this lookup can find it; a re-applied buff
            // therefore does not add a second shield effect.
            if (null == toHero.rotateNode.Find("effect_dun"))
            {
                GameObject effectObj = SingtonMgr.effectFactory.createEffect("effect_dun");
                effectObj.transform.parent = toHero.rotateNode;
                effectObj.transform.localPosition = new Vector3(0, 0, 0);
                Vector3 scale = effectObj.transform.localScale;
                scale.x = 3f;
                scale.y = 3f;
                effectObj.transform.localScale = scale;
                effectObj.name = "effect_dun";
            }
            return true;
        };
        buff.endFunc = delegate ()
        {
            toHero.getAttrManager().HuDunHp = 0;
            if (null != toHero.rotateNode.Find("effect_dun"))
            {
                // The effect object is returned to the PoolManager rather than destroyed.
                PoolManager.Instance.RecoveryObj(toHero.rotateNode.Find("effect_dun").gameObject);
            }
            return true;
        };
        return buff;
    }

    /// <summary>
    /// 水静明成增加防御的buff
    /// </summary>
    static public BuffBase createDCZJAddDefBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110602;
        buff.Time = 3f;
        buff.Effect = 0.3f;
        return buff;
    }

    /// <summary>
    /// 否极泰来增加伤害的buff
    /// </summary>
    static public BuffBase createDCZJReboundDamageBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 110603;
        buff.Time = 3f;
        buff.Effect = 0.3f;
        // Attaches an effect under rotateNode only if none is there yet. It is built from the
        // "effect_dun_fuhuo" asset but renamed "effect_rebound", and that name is what both the
        // start and end lookups search for.
        buff.startFunc = delegate ()
        {
            if (null == toHero.rotateNode.Find("effect_rebound"))
            {
                GameObject effectObj = SingtonMgr.effectFactory.createEffect("effect_dun_fuhuo");
                effectObj.transform.parent = toHero.rotateNode;
                effectObj.name = "effect_rebound";
                // Offset 0.2 upward from rotateNode's origin.
                effectObj.transform.localPosition = new Vector3(0, 0.2f, 0);
            }
            return true;
        };
        buff.endFunc = delegate ()
        {
            if (null != toHero.rotateNode.Find("effect_rebound"))
            {
                PoolManager.Instance.RecoveryObj(toHero.rotateNode.Find("effect_rebound").gameObject);
            }
            return true;
        };
        return buff;
    }
    #endregion

    /// <summary>
    /// 大力水手技能被攻击的特效
    /// </summary>
    /// <param name="param"></param>
    /// <param name="toHero"></param>
    /// <param name="fromHero"></param>
    /// <param name="val"></param>
    /// <returns></returns>
    static public BuffBase createDLBeSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Cast truncates the float, so val 1.0 (or 1.9) means the slow branch and any other value
        // means the health-loss branch, as the trailing note says.
        int atkType = (int)val;//1减速，其他减血
        BuffBase buff = new BuffBase();
        // Falls back to 0.5 when the parameter's effect is zero or negative.
        buff.Effect = param.effect > 0 ? param.effect : 0.5f;
        // Time is -1 instead of a positive duration; the real work happens in startFunc, which
        // leaves behind a 2-second sensor object.
        buff.Time = -1;
        buff.Type = 110010;
        buff.startFunc = delegate ()
        {
            GameObject effectObj = SingtonMgr.effectFactory.createEffect("effect_dl_bskill_buff");
            Vector3 pos = toHero.getRPosition();
            effectObj.transform.position = pos;
            effectObj.name = "effect_dl_bskill_buff";
            ObjectController objectController = SingtonMgr.objectFactory.createObject(effectObj, true);
            objectController.Time = 2.0f;
            // Static trigger of 3.5 x 2 placed on toHero's position at start; it stays there for
            // its 2-second life even if the hero moves.
            PhysicsBody gPhysicsBody = PhysicsWorld.Instance.createBody();
            gPhysicsBody.MGameObject = effectObj;
            gPhysicsBody.EventDispter = objectController;
            gPhysicsBody.GravitySacel = 0.0f;
            gPhysicsBody.IsStatic = true;//控制不动
            gPhysicsBody.Pos = new Vector2(pos.x, pos.y);

            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = true;
            shape.width = 3.5f;
            shape.height = 2.0f;
            shape.categoryBit = Constant.SensorBit;
            shape.maskBit = Constant.HeroBit;
            gPhysicsBody.createShape(shape);

            objectController.MBody = gPhysicsBody;
            objectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody b = info.Body1.Id == gPhysicsBody.Id ? info.Body2 : info.Body1;
                if (b.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                    if (fromHero.TeamId != hero.TeamId)
                    {
                        // Enemies inside get either buff 110002 (val 1) or 110001 for 3 seconds.
                        // Its strength is the table Effect divided by 100, so an entry of 20
                        // becomes 0.2.
                        hero.buffManager.addBuff(atkType == 1 ? CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(110002, BaseData.SubBuffBaseMap[100][110002].Effect / 100f, 3f, 0f, null), hero, fromHero) : CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(110001, BaseData.SubBuffBaseMap[100][110001].Effect / 100f, 3f, 1f, null), hero, fromHero));
                    }
                }
            };
            objectController.contactEndFunc = delegate (ConcactInfo info)
            {
                PhysicsBody b = info.Body1.Id == gPhysicsBody.Id ? info.Body2 : info.Body1;
                if (b.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                    if (fromHero.TeamId != hero.TeamId)
                    {
                        // Ends whichever buff type the entry branch added, so the effect holds
                        // only while the enemy stays in the area.
                        hero.buffManager.endBuffByType(atkType == 1 ? 110002 : 110001);
                    }
                }
            };
            return true;
        };
        buff.endFunc = delegate ()
        {
            return true;
        };
        return buff;
    }
    
    /// <summary>
    /// 大力水手技能
    /// </summary>
    /// <param name="fromHero"></param>
    /// <param name="buffData"></param>
    /// <returns></returns>
    static public BuffBase createDLSkillBuff(HeroBase fromHero, BuffBaseVo buffData)
    {
        // Default strike point is one unit ahead of the caster, used when DLAtkTarget has none of
        // the three tags.
        Vector2 skillPos = new Vector2(fromHero.getRPositionX() + fromHero.FaceDir * 1.0f, fromHero.getRPositionY());
        // DLAtkTarget is read here and cleared a few lines below, so it must be set before each
        // call.
        if (fromHero.DLAtkTarget.CompareTag("Hero"))
        {
            HeroBase toHero = fromHero.DLAtkTarget.GetComponent<HeroBase>();
            skillPos = toHero.getRPosition();
        }
        else if (fromHero.DLAtkTarget.CompareTag("Tower"))
        {
            skillPos = fromHero.DLAtkTarget.GetComponent<Tower>().getRPosition();
        }
        else if (fromHero.DLAtkTarget.CompareTag("Ore"))
        {
            skillPos = fromHero.DLAtkTarget.GetComponent<Ore>().getRPosition();
        }
        Vector2 orginPos = fromHero.getRPosition();
        fromHero.setAttackDeg(0);
        fromHero.canControl = false;
        fromHero.setVelocity(new Vector2(0, 0));
        fromHero.setMoving(false);
        fromHero.gameObject.SetActive(false);
        fromHero.DLAtkTarget = null;
        BuffBase buff = new BuffBase(buffData);
        buff.EffectTime = 0.1f;
        // 0.1 times 8 plus 0.3 gives a total Time of 1.1 seconds, room for eight strike ticks plus
        // a tail.
        buff.Time = buff.EffectTime * 8f + 0.3f;
        // Step starts at 1 and the guard below allows Step <= 8, so at most eight strikes spawn,
        // using animations rifleshoot2-1 through rifleshoot2-8 in order.
        buff.Step = 1;
        fromHero.Stop = true;
        fromHero.setGravitySacel(0.0f);
        fromHero.buffManager.addBuff(createBuff(new BuffParam(10052, 1.0f, buff.Time, 0), null, null));
        buff.startFunc = delegate ()
        {
            return true;
        };
        buff.effectFunc = delegate ()
        {
            if (buff.Step <= 8)
            {
                var spineObj = UnityEngine.Object.Instantiate(View.ui.getSpineAsset("skeleton" + fromHero.SkinId, fromHero.SkinId));
                spineObj.GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(2, string.Format("rifleshoot2-{0}", buff.Step), false);
                // Plays a sound from the table entry SoundResDic[37][3], passing fromHero to the
                // distance-based call.
                AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[37][3]));

                buff.Step++;
                GameObject spineObject = spineObj;
                // Every strike is placed at skillPos fixed at cast time, even if the target moves
                // later.
                spineObject.transform.position = skillPos;
                ObjectController debuffSkillController = SingtonMgr.objectFactory.createObject(spineObject, false);
                // Each strike object lives 0.5 seconds.
                debuffSkillController.Time = 0.5f;

                PhysicsBody debuffSkillBody = PhysicsWorld.Instance.createBody();
                debuffSkillBody.MGameObject = spineObject;
                debuffSkillBody.EventDispter = debuffSkillController;
                debuffSkillBody.GravitySacel = 0.0f;
                debuffSkillBody.IsStatic = false;
                debuffSkillBody.Pos = new Vector2(spineObject.transform.position.x, spineObject.transform.position.y);

                ShapeInfo shape = new ShapeInfo();
                shape.type = ShapeType.Rect;
                shape.isTrigger = true;
                shape.width = 2.0f;
                shape.height = 2.0f;
                // Category is BulletBit, not SensorBit, but the mask still limits reported
                // contacts to heroes.
                shape.categoryBit = Constant.BulletBit;
                shape.maskBit = Constant.HeroBit;
                debuffSkillBody.createShape(shape);

                debuffSkillController.MBody = debuffSkillBody;
                debuffSkillController.contactBeginFunc = delegate (ConcactInfo info)
                {
                    PhysicsBody b = info.Body1.Id == debuffSkillBody.Id ? info.Body2 : info.Body1;
                    if (b.MGameObject == null)
                    {
                        return;
                    }

                    // A fresh temporary attacker is built per contact, with a damage multiplier
                    // from table entry [99][109901] divided by 100 (an entry of 150 gives 1.5). It
                    // is destroyed at the end of the callback.
                    GameObject attackGB = new GameObject();
                    AttackController attackObj = attackGB.AddComponent<AttackController>();
                    attackObj.setOwner(fromHero);
                    attackObj.DamageMult = BaseData.SubBuffBaseMap[99][109901].Effect / 100.0f;
                    if (b.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hero = b.MGameObject.GetComponent<HeroBase>();
                        if (hero != null && hero.TeamId != fromHero.TeamId)
                        {
                            hero.getHurt(attackObj, 1);
                            // Seeded by frame like the ghost roll. With <= and Range(0, 100), a
                            // table Effect of 25 stuns on 26 of 100 values, for the time given by
                            // the same table entry.
                            UnityEngine.Random.seed = AppDelegate.curFrame;
                            int randInt = UnityEngine.Random.Range(0, 100);
                            if (randInt <= BaseData.SubBuffBaseMap[99][109903].Effect)
                            {
                                hero.buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(new BuffParam(109903, 1, BaseData.SubBuffBaseMap[99][109903].Time, 0), hero, fromHero));
                            }
                        }
                    }
                    else if (b.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = b.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != fromHero.TeamId)
                        {
                            tower.getHurt(attackObj);
                        }
                    }
                    else if (b.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = b.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != fromHero.TeamId)
                        {
                            ore.getHurt(attackObj, 1);
                        }
                    }
                    UnityEngine.Object.Destroy(attackGB);
                };
            }
            return true;
        };
        buff.endFunc = delegate ()
        {
            fromHero.Stop = false;
            fromHero.setGravitySacel(1f);
            fromHero.setVelocity(new Vector2(0, 0));
            fromHero.setMoving(false);
            if (fromHero.Uid == (ObscuredString)AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            // Resets the body to the cast position before control and visibility come back.
            fromHero.MBody.Pos = orginPos;
            fromHero.canControl = true;
            fromHero.gameObject.SetActive(true);
            return true;
        };

        return buff;
    }
}
