/*
 * Builds the buffs behind several hero skills. Each createBuffNNNN factory wraps a BuffBaseVo in a
 * BuffBase and attaches startFunc, endFunc and sometimes effectFunc delegates, which the buff
 * system calls later. Several start delegates spawn an effect or a bare GameObject and give it a
 * trigger body in PhysicsWorld whose mask is HeroBit. Their contact callbacks then push buffs or
 * damage onto heroes of another team. Rank variants share one factory and branch on buffData.Id to
 * pick durations and strengths. The two createXM helpers are driven by the step machine in
 * createBuff2360, which stores its moving object in hc_.skillObjCtrl so the helpers can steer it
 * and hit from it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

partial class SkillFactory {

    /**----------------------皮特技能 begin- */
    public static BuffBase createBuff2240(HeroBase hc_, BuffBaseVo buffData) {
        BuffBase tmpBuff = new BuffBase(buffData); ;
        tmpBuff.DelayTime = 0.5f;
        // Everything the skill spawns is built inside startFunc, so the zone is placed from the
        // caster's position and FaceDir when the buff starts, not when the factory ran.
        tmpBuff.startFunc = delegate() {
            hc_.SetAnimation("skill3", false, 2);
            String effectRes1 = "effect_boss_li_s3_di";//起点
            GameObject effect = SingtonMgr.effectFactory.createEffect(effectRes1);
            Vector3 Pos = hc_.getRPosition();
            // The zone is centred 4 units along the facing direction and 0.5 up; with FaceDir -1
            // and a caster at x 10, it sits at x 6.
            Pos.x = Pos.x+hc_.FaceDir*4;
            Pos.y = Pos.y + 0.5f;
            Vector3 scale= effect.transform.localScale;
            scale.x = 3;
            scale.y =3;
            effect.transform.localScale = scale;
            effect.transform.position = Pos;
            effect.name = effectRes1;
            ObjectController effectCtrl = SingtonMgr.objectFactory.createObject(effect, true);
            // The zone object lasts 1 s, so contactBeginFunc can only fire for heroes that touch
            // it within that window.
            effectCtrl.Time = 1f;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = effect;
            mBody.EventDispter = effectCtrl;
            mBody.GravitySacel = 0;
            // The zone is a static trigger: a 4 by 2 rect with categoryBit SensorBit and maskBit
            // HeroBit. The tag check below filters its contacts again.
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(Pos.x, Pos.y);
            ShapeInfo mShapeInfo = new ShapeInfo();
            //添加碰撞图形
            mShapeInfo.type = ShapeType.Rect;
            mShapeInfo.isTrigger = true;
            mShapeInfo.width = 4;
            mShapeInfo.height = 2;
            mShapeInfo.categoryBit = Constant.SensorBit;
            mShapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(mShapeInfo);
            effectCtrl.MBody = mBody;
            // A contact reports the two bodies in either order; comparing Ids with mBody picks the
            // other one, which is the body that touched the zone.
            effectCtrl.contactBeginFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    // Only heroes on a different team are affected; the caster and teammates share
                    // TeamId and are skipped.
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // The rank table keys on Id: 2242 gives 2, 2243 gives 2.5, and every other
                        // Id gives 1.5. The value goes into the third BuffParam slot of the
                        // DEC_SPEED buff.
                        float benefit = 1.5f;
                        if (buffData.Id == 2242)
                        {
                            benefit = 2f;
                        }
                        else if (buffData.Id == 2243)
                        {
                            benefit = 2.5f;
                        }
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.DEC_SPEED, 1, benefit, 0, "effect_boss_li_s3_di"), hitHc, hc_, 0f));

                        // getHurt takes an AttackController, so a throwaway GameObject carries
                        // one, owned by the caster with a multiplier of Effect/100. Effect is cast
                        // to float before dividing, so Effect 180 gives 1.8 rather than a
                        // truncated 1. The object is destroyed right after the call.
                        GameObject go1 = new GameObject();
                        AttackController ctrl = go1.AddComponent<AttackController>();
                        ctrl.setOwner(hc_, false);
                        ctrl.DamageMult = (float)buffData.Effect / 100;
                        ctrl.isSkill = true;
                        hitHc.getHurt(ctrl, 1);
                        GameObject.Destroy(go1);
                    }
                }
            };
            effectCtrl.contactEndFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
            };

            return true;
        };
        tmpBuff.endFunc = delegate() {
            return true;
        };
        return tmpBuff;
    }

    public static BuffBase createBuff2250(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase tmpBuff = new BuffBase(buffData); ;
        tmpBuff.DelayTime = 0.5f;
        tmpBuff.startFunc = delegate() {
            hc_.SetAnimation("skill2", false, 2);
            String effectRes1 = "effect_boss_li_s2_buff";//起点
            GameObject effect = SingtonMgr.effectFactory.createEffect(effectRes1);
            Vector3 Pos = hc_.getRPosition();
            Pos.x = Pos.x + hc_.FaceDir * 4;
            Pos.y = Pos.y + 1f;
            Vector3 scale = effect.transform.localScale;
            scale.x = 3;
            scale.y = 3;
            effect.transform.localScale = scale;
            effect.transform.position = Pos;
            effect.name = effectRes1;
            ObjectController effectCtrl = SingtonMgr.objectFactory.createObject(effect, true);
            // Zone lifetime depends on rank: 5 s by default, 6 s for 2252 and 7 s for 2253, so
            // higher ranks keep the trigger open longer.
            float time_ = 5f;
            if (buffData.Id == 2252)
            {
                time_ = 6f;
            }
            else if (buffData.Id == 2253)
            {
                time_ = 7f;
            }
            effectCtrl.Time = time_;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = effect;
            mBody.EventDispter = effectCtrl;
            mBody.GravitySacel = 0;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(Pos.x, Pos.y);
            ShapeInfo mShapeInfo = new ShapeInfo();
            //添加碰撞图形
            mShapeInfo.type = ShapeType.Rect;
            mShapeInfo.isTrigger = true;
            // The zone is a tall, narrow strip, 2 wide and 4.5 high, centred 4 units ahead of the
            // caster and 1 unit up.
            mShapeInfo.width = 2;
            mShapeInfo.height = 4.5f;
            mShapeInfo.categoryBit = Constant.SensorBit;
            mShapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(mShapeInfo);
            effectCtrl.MBody = mBody;
            effectCtrl.contactBeginFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // The ADD_ATTACK_RATE value is 50, or 60 for 2252 and 80 for 2253. Both it
                        // and XUANYUN get 2f in the third slot, and both are added before the
                        // damage is applied.
                        float benefit = 50;
                        if (buffData.Id == 2252)
                        {
                           benefit = 60;
                        }
                        else if (buffData.Id == 2253)
                        {
                           benefit = 80;
                        }
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.ADD_ATTACK_RATE, benefit, 2f, 0, null), hitHc, hc_, 0f));
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.XUANYUN, 1, 2f, 0, null), hitHc, hc_, 0f));

                        GameObject go1 = new GameObject();
                        AttackController ctrl = go1.AddComponent<AttackController>();
                        ctrl.setOwner(hc_, false);
                        ctrl.DamageMult = (float)buffData.Effect / 100;
                        ctrl.isSkill = true;
                        hitHc.getHurt(ctrl, 1);
                        GameObject.Destroy(go1);
                    }
                }
            };
            effectCtrl.contactEndFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
            };

            return true;
        };
        tmpBuff.endFunc = delegate() {
            return true;
        };
        return tmpBuff;
    }

    public static BuffBase createBuff2260(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase tmpBuff = new BuffBase(buffData); ;
        tmpBuff.DelayTime = 0.5f;
        tmpBuff.startFunc = delegate() {
            hc_.SetAnimation("skill1", false, 2);
            String effectRes1 = "effect_boss_li_s1_buff";//起点
            GameObject effect = SingtonMgr.effectFactory.createEffect(effectRes1);
            Vector3 Pos = hc_.getRPosition();
            Pos.x = Pos.x + hc_.FaceDir * 3;
            Pos.y = Pos.y + 1.5f;
            effect.transform.position = Pos;
            effect.name = effectRes1;
            ObjectController effectCtrl = SingtonMgr.objectFactory.createObject(effect, true);
            float time_ = 5f;
            effectCtrl.Time = time_;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = effect;
            mBody.EventDispter = effectCtrl;
            mBody.GravitySacel = 0;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(Pos.x, Pos.y);
            ShapeInfo mShapeInfo = new ShapeInfo();
            //添加碰撞图形
            mShapeInfo.type = ShapeType.Rect;
            mShapeInfo.isTrigger = true;
            // The zone is a 5.5 by 5.5 square centred 3 ahead and 1.5 up. It lasts 5 s, and its
            // duration does not scale with rank.
            mShapeInfo.width = 5.5f;
            mShapeInfo.height = 5.5f;
            mShapeInfo.categoryBit = Constant.SensorBit;
            mShapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(mShapeInfo);
            effectCtrl.MBody = mBody;
            effectCtrl.contactBeginFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // Only 2262 raises the value, to 0.35; every other Id, 2263 included,
                        // stays at 0.3.
                        float defAddVal = 0.3f;
                        if (buffData.Id == 2262)
                        {
                            defAddVal = 0.35f;
                        }
                        
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.DEF_ADD_HIGH, defAddVal, 5f, 1, null), hitHc, hc_, 0f));
                    }
                }
            };
            // Leaving the zone ends DEF_ADD_HIGH on that enemy by type rather than by the instance
            // added on entry. It therefore reaches DEF_ADD_HIGH from any source, as far as
            // endBuffByType does.
            effectCtrl.contactEndFunc = delegate(ConcactInfo info) {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        hitHc.buffManager.endBuffByType((int)BuffType.DEF_ADD_HIGH);
                    }
                }
            };

            return true;
        };
        tmpBuff.endFunc = delegate() {
            return true;
        };
        return tmpBuff;
    }

    //种射技能2
    public static BuffBase createBuff2330(HeroBase hc_,BuffBaseVo buffData) {
        BuffBase tmpBuff = new BuffBase(buffData);
        tmpBuff.Time = 0.5f;
        tmpBuff.DelayTime = 0.3f;
        // Stop and the animation are applied when the factory runs, before DelayTime. Only endFunc
        // clears Stop, so the hero stays locked until the buff ends.
        hc_.Stop = true;
        hc_.SetAnimation("skill4", false, 2);
        tmpBuff.startFunc = delegate() {
            // The start delegate sets a dash of 20 units per second along the facing direction.
            hc_.setVelocityX(20 * hc_.FaceDir);
            GameObject go = SingtonMgr.bulletFactory.createBullet("bullet_yuan_cc");
            BulletFController curBulletCtrl = go.GetComponent<BulletFController>();
            curBulletCtrl.DamageMult = buffData.Effect / 100f;
            curBulletCtrl.updatePos(hc_.MBody.Pos);
            // The hitbox is twice the body width and four fifths of its height; with bodyW 1 and
            // bodyH 2 that is 2 by 1.6.
            curBulletCtrl.updateSize((float)hc_.bodyW * 2, (float)hc_.bodyH * 4 / 5);
            curBulletCtrl.HitDestory = false;
            curBulletCtrl.ExplosionRes = "baozha4";
            curBulletCtrl.setOwner(hc_, false);
			// The bullet's lifetime copies the buff's Time as read when startFunc runs.
			curBulletCtrl.Time = tmpBuff.Time;

            // The bullet is parented to rotateNode so it moves with the dashing hero;
            // localPosition x of 1 places it one unit out along that node's own axis.
            go.transform.parent = hc_.rotateNode;
            go.transform.localPosition = new Vector3(1f, 0f, 0f);
            // CritVal is computed once here, so every hit this bullet makes carries the same
            // value.
            curBulletCtrl.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
            // hitCntMult steps through 1.2, 1.4, 1.6 and 1.8 for the default, 2332, 2333 and 2334.
            // It rides in the third slot of the DEC_SPEED BuffParam attached to the bullet.
            float hitCntMult = 1.2f;
            if (buffData.Id == 2332)
            {
                hitCntMult = 1.4f;
            }
            else if (buffData.Id == 2333)
            {
                hitCntMult = 1.6f;
            }
            else if (buffData.Id == 2334)
            {
                hitCntMult = 1.8f;
            }
            curBulletCtrl.addBuff(new BuffParam((int)BuffType.DEC_SPEED, 1, hitCntMult, 0, null));
            return true;
        };
        tmpBuff.endFunc = delegate() {
            hc_.Stop = false;
            hc_.setMoving(false, 0);
            // Only the local player's input is touched: keys 1 and 2 are re-enabled when the
            // hero's Uid matches AppDelegate.UID.
            if (hc_.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            return true;
        };
        return tmpBuff;
    }

    //种射技能3
    public static BuffBase createBuff2340(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase tmpBuff = new BuffBase(buffData);
        // The animation, Stop and the halt all happen at factory time, before DelayTime; endFunc
        // releases them.
        hc_.SetAnimation("skill3", false, 2);
        tmpBuff.Time = 3;
        tmpBuff.DelayTime = 0.4f;
        hc_.Stop = true;
        hc_.setMoving(false, 0);
        tmpBuff.startFunc = delegate()
        {
            // The zone is a bare GameObject with no visuals, placed 8 units ahead at the caster's
            // height. Its 16-wide rect therefore spans from the caster's x out to 16 units ahead.
            GameObject go = new GameObject();
			Vector3 Pos = hc_.getRPosition();
            Pos.x = Pos.x + hc_.FaceDir * 8;
            go.transform.position = Pos;
            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(go,false);
            // The zone object lasts 2.6 s, while the buff's Time is 3.
            float Time = 2.6f;
			objCtrl.Time = Time;
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = go;
            mBody.EventDispter = objCtrl;
            mBody.GravitySacel = 0;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(Pos.x, Pos.y);
            ShapeInfo mShapeInfo = new ShapeInfo();
            //添加碰撞图形
            mShapeInfo.type = ShapeType.Rect;
            mShapeInfo.isTrigger = true;
            mShapeInfo.width = 16;
            mShapeInfo.height = 2;
            mShapeInfo.categoryBit = Constant.SensorBit;
            mShapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(mShapeInfo);
            objCtrl.MBody = mBody;
            objCtrl.contactBeginFunc = delegate(ConcactInfo info)
            {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // The value is tmpBuff.Effect/100, so Effect 40 gives 0.4. The closure
                        // reads tmpBuff at contact time.
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.DEF_ADD_HIGH, (float)tmpBuff.Effect / 100, 5, 0.3f, null), hitHc, hc_, 1f));
                    }
                }
            };
            objCtrl.contactEndFunc = delegate(ConcactInfo info)
            {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // Exiting the zone ends DEF_ADD_HIGH by type, so standing in the 16-unit
                        // strip is what keeps that buff on the enemy.
                        hitHc.buffManager.endBuffByType((int)BuffType.DEF_ADD_HIGH);
                    }
                }
            };
            return true;
        };
        tmpBuff.endFunc = delegate()
        {
            hc_.Stop = false;
            hc_.setMoving(false, 0);
            return true;
        };
        return tmpBuff;
    }

    //细雨绵绵
    public static void createXMAttack(HeroBase hc_, HeroBase hitHc_) {
        Vector2 p1Pos = hc_.skillObjCtrl.MBody.Pos;
        Vector2 p2Pos = hitHc_.getRPosition();
        float angle = CallUtil.CalTowVec2Rad(p1Pos, p2Pos);
        float dis = CallUtil.CalTowVec2Dis(p1Pos, p2Pos) + 4;
        float velocity = dis / 0.15f;
        hc_.skillObjCtrl.setVelocity( velocity * Mathf.Cos(angle), velocity* Mathf.Sin(angle));
    }

    /// <summary>
    /// Damages hitHc_ through a throwaway AttackController, then attaches a hit effect to the
    /// target, rotated by the direction from the skill object to the target.
    /// </summary>
    public static void createXMAttackHero2(HeroBase hc_, HeroBase hitHc_)
    {
        GameObject go1 = new GameObject();
        AttackController ctrl = go1.AddComponent<AttackController>();
        ctrl.setOwner(hc_, false);
        float mult = 1;
        // Damage grows in steps of 20 points of missing health. If getHpPercent returns 45,
        // (100-45)/20 is 2.75, rounded up to 3, so mult is 4; a target at 100 gives mult 1.
        mult += Mathf.Ceil((100 - hitHc_.getAttrManager().getHpPercent()) / 20);
        ctrl.DamageMult = mult;
        hitHc_.getHurt(ctrl, 1);
        GameObject.Destroy(go1);

        Vector2 p1Pos = hc_.skillObjCtrl.MBody.Pos;
        Vector2 p2Pos = hitHc_.getRPosition();
        float angle = CallUtil.CalTowVec2Rad(p1Pos, p2Pos);
        String effect_res = "baozha_xm_shit";
        if (hc_.SkinId == 59) {
            effect_res = "baozha_xm_shit2";
        }
        GameObject effect = SingtonMgr.effectFactory.createEffect(effect_res);
        // The effect is parented to the target's rotateNode, so it follows the hit hero; its z
        // rotation is the approach angle in degrees plus 90.
        effect.transform.parent = hitHc_.rotateNode;
        effect.transform.localPosition = new Vector3(0.0f, 0.3f, 0f);
        effect.transform.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Rad2Deg*angle + 90);
        effect.name = effect_res;
        // The camera shakes only on the client whose player is the attacker.
        if (hc_.Uid == AppDelegate.UID)
        {
            CamareController.shakeCamera();
        }
    }

	//野蛮冲撞
    public static BuffBase createBuff2360(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase tmpBuff = new BuffBase(buffData);
        // Time 0.976 and the thresholds in effectFunc, spaced 0.075 apart down to 0.075, together
        // set the whole hit schedule.
        tmpBuff.Time = 0.976f;
        tmpBuff.DelayTime = 0.15f;
        tmpBuff.Step = 0;
        // Targets are chosen when the factory runs, not at start. They are enemies that
        // ifCanBeAttack accepts and that stand within 6 units (straight-line distance) of the
        // caster at this moment; hitList holds their Uids.
        List<String> hitList = new List<string>();
        List<String> attackList = new List<string>();
        Vector3 heroPos = hc_.getRPosition();
        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
        {
            if (hc.TeamId != hc_.TeamId && hc.ifCanBeAttack())
            {
                Vector3 targetPos = hc.getRPosition();
                float dis = Mathf.Sqrt(Mathf.Pow((heroPos.x - targetPos.x), 2) + Mathf.Pow((heroPos.y - targetPos.y), 2));
                if (dis <= 6)
                {
                    hitList.Add(hc.Uid);
                }
            }
        }
        // If any candidate has a nonzero ASSASSIN effect, every candidate without one is dropped
        // and the outer loop stops. For example, [A:0, B:5, C:0] finds B at i = 1, removes C and
        // then A, and leaves [B]. With no such candidate the list is unchanged.
        for (int i = 0; i < hitList.Count; i++)
        {
            if (HeroManger.Instance.getHeroById(hitList[i]).buffManager.getBuffEffect((int)BuffType.ASSASSIN) != 0)
            {
                // Removal runs from the end so RemoveAt never shifts entries that are still to be
                // checked.
                for (int j = hitList.Count - 1; j >= 0; j--)
                {
                    if (HeroManger.Instance.getHeroById(hitList[j]).buffManager.getBuffEffect((int)BuffType.ASSASSIN) == 0) {
                        hitList.RemoveAt(j);
                    }
                }
                break;
            }
        }

        // Five draws with replacement fill attackList, so a Uid can repeat, and a lone candidate
        // fills all five slots. Seeding from AppDelegate.curFrame makes the draws depend only on
        // the frame number and the order of hitList.
        if (hitList.Count > 0)
        { 
            UnityEngine.Random.seed = AppDelegate.curFrame;
            for (int count = 0; count < 5; count++) {
                int ranVal = UnityEngine.Random.Range(0, hitList.Count);
                attackList.Add(hitList[ranVal]);
            }
        }

        tmpBuff.startFunc = delegate() {
            hc_.SetAnimation("skill2", false, 2);
            Debug.LogWarning("attackList.Count   " + attackList.Count);
            // Everything below needs at least one target. Hiding the caster also needs it alive,
            // but the trail object is created either way.
            if(attackList != null && attackList.Count > 0)
            {
                if (hc_.Alive)
                {
                    hc_.Stop = true;
                    hc_.setMoving(false, 0);
                    // Hiding sets the skeleton alpha and every child SpriteRenderer alpha to 0;
                    // endFunc sets them back to 1.
                    hc_.skeletonAnimation.skeleton.A = 0;
                    SpriteRenderer[] list = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                    foreach (SpriteRenderer sr in list)
                    {
                        Color mc = sr.color;
                        mc.a = 0;
                        sr.color = mc;
                    }
                    hc_.Hide = true;
                    // The first shape loses BulletBit from its mask by subtraction, which relies
                    // on aliveMaskBit including that bit; endFunc restores aliveMaskBit whole.
                    hc_.MBody.Shapes[0].MaskBit = (hc_.aliveMaskBit - Constant.BulletBit);
                    hc_.CanBeAttack = false;
                    // Zero gravity and zero velocity hold the hidden caster in place while the
                    // trail object does the moving.
                    hc_.setGravitySacel(0f);
                    hc_.setVelocity(Vector2.zero);
                }
                // A trail effect at the caster's position becomes the moving body that
                // createXMAttack steers. It is non-static, has no shape and so raises no contacts
                // of its own, and it lives 0.9 s.
                GameObject effect = SingtonMgr.effectFactory.createEffect("xm_guangxiao");
                effect.transform.position = hc_.getRPosition();
                effect.name = "xm_guangxiao";
                effect.GetComponent<TrailRenderer>().sortingLayerName = "Effect";
                effect.GetComponent<TrailRenderer>().sortingOrder = 10;
                // TrailRenderer.Clear drops any old trail points, so the trail starts from the
                // spawn position.
                effect.GetComponent<TrailRenderer>().Clear();
                ObjectController effectCtrl = SingtonMgr.objectFactory.createObject(effect, true);
                effectCtrl.Time = 0.9f;
                //添加到物理世界
                PhysicsBody mBody = PhysicsWorld.Instance.createBody();
                mBody.MGameObject = effect;
                mBody.EventDispter = effectCtrl;
                mBody.GravitySacel = 0;
                mBody.IsStatic = false;
                mBody.Pos = new Vector2(hc_.getRPositionX(), hc_.getRPositionY());
                // Storing the object in skillObjCtrl lets effectFunc run and gives the createXM
                // helpers their start point.
                hc_.skillObjCtrl = effectCtrl;
                effectCtrl.MBody = mBody;
            }
            return true;
        };
        // Restores visibility, the collision mask, attackability and gravity unconditionally, even
        // when startFunc skipped hiding. Clearing skillObjCtrl stops effectFunc from advancing.
        tmpBuff.endFunc = delegate() {
            hc_.Stop = false;
            hc_.skeletonAnimation.skeleton.A = 1;
            SpriteRenderer[] list = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer sr in list)
            {
                Color mc = sr.color;
                mc.a = 1;
                sr.color = mc;
            }
            hc_.Hide = false;
            hc_.MBody.Shapes[0].MaskBit = hc_.aliveMaskBit;
            hc_.CanBeAttack = true;
            hc_.setGravitySacel(1f);
            hc_.skillObjCtrl = null;
            hc_.SetAnimation("rifleshoot2_1", false, 2);
            return true;
        };
        // The branches are an else-if chain, so each call advances at most one step, and a step
        // fires only once Time is at or below its threshold. Step 0 to 1 at 0.825 only waits.
        // After that, steps from odd numbers hit attackList[0] to [4] in turn, and steps from even
        // numbers steer toward the next entry.
        tmpBuff.effectFunc = delegate()
        {
            // startFunc sets skillObjCtrl only when attackList has entries, so this guard keeps
            // the indexed reads below from running on an empty list.
            if (hc_.skillObjCtrl != null)
            {
                if (tmpBuff.Step == 0 && (float)tmpBuff.Time <= 0.825f)
                {
                    tmpBuff.Step = 1;
                }
                else if (tmpBuff.Step == 1 && (float)tmpBuff.Time <= 0.75f)
                {
                    createXMAttackHero2(hc_, HeroManger.Instance.getHeroById(attackList[0]));
                    tmpBuff.Step = 2;
                }
                else if (tmpBuff.Step == 2 && (float)tmpBuff.Time <= 0.675f)
                {
                    createXMAttack(hc_, HeroManger.Instance.getHeroById(attackList[1]));
                    tmpBuff.Step = 3;
                }
                else if (tmpBuff.Step == 3 && (float)tmpBuff.Time <= 0.600f) {
                    createXMAttackHero2(hc_, HeroManger.Instance.getHeroById(attackList[1]));
                    tmpBuff.Step = 4;
                }
                else if (tmpBuff.Step == 4 && (float)tmpBuff.Time <= 0.525f)
                {
                    createXMAttack(hc_, HeroManger.Instance.getHeroById(attackList[2]));
                    tmpBuff.Step = 5;
                }
                else if (tmpBuff.Step == 5 && (float)tmpBuff.Time <= 0.450f)
                {
                    createXMAttackHero2(hc_, HeroManger.Instance.getHeroById(attackList[2]));
                    tmpBuff.Step = 6;
                }
                else if (tmpBuff.Step == 6 && (float)tmpBuff.Time <= 0.375f)
                {
                    createXMAttack(hc_, HeroManger.Instance.getHeroById(attackList[3]));
                    tmpBuff.Step = 7;
                }
                else if (tmpBuff.Step == 7 && (float)tmpBuff.Time <= 0.3f)
                {
                    createXMAttackHero2(hc_, HeroManger.Instance.getHeroById(attackList[3]));
                    tmpBuff.Step = 8;
                }
                else if (tmpBuff.Step == 8 && (float)tmpBuff.Time <= 0.225f)
                {
                    createXMAttack(hc_, HeroManger.Instance.getHeroById(attackList[4]));
                    tmpBuff.Step = 9;
                }
                else if (tmpBuff.Step == 9 && (float)tmpBuff.Time <= 0.15f)
                {
                    createXMAttackHero2(hc_, HeroManger.Instance.getHeroById(attackList[4]));
                    tmpBuff.Step = 10;
                }
                else if (tmpBuff.Step == 10 && (float)tmpBuff.Time <= 0.075f)
                {
                    // The last step aims the skill object at the caster's own position,
                    // overshooting by 4. The local player also gets a camera shake.
                    createXMAttack(hc_, hc_);
                    tmpBuff.Step = 11;
                    if (hc_.Uid == AppDelegate.UID)
                    {
                        CamareController.shakeCamera();
                    }
                }
            }
            return true;  
        };
        return tmpBuff;
    }

    //精准点射
    public static BuffBase createBuff2350(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase tmpBuff = new BuffBase(buffData);
        tmpBuff.Step = 0;
        tmpBuff.DelayTime = 0.35f;
        tmpBuff.Time = 6;
        hc_.SetAnimation("rifleshoot2_1", false, 2);
        tmpBuff.startFunc = delegate()
        {
            // The projectile starts at the caster's body position and flies at 6 units per second
            // along AttackDeg converted to radians; 90 degrees gives velocity (0, 6).
            float tmpX = hc_.MBody.Pos.x;
            float tmpY = hc_.MBody.Pos.y;
            string effect_res = "effect_jx_skill_j_84";
            if (hc_.SkinId == 86) {
                effect_res = "effect_jx_skill_j_86";
            }
            bool isMultiplayer = true;
            //创建特效
            GameObject effect = SingtonMgr.effectFactory.createEffect(effect_res);
            effect.name = effect_res;
            effect.transform.position = new Vector3(tmpX, tmpY, 0);

            //创建物体
            ObjectController effectCtrl = SingtonMgr.objectFactory.createObject(effect,isMultiplayer);
            effectCtrl.Time = 3;
            //添加到物理世界
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = effect;
            mBody.EventDispter = effectCtrl;
            mBody.GravitySacel = 0;
            mBody.IsStatic = false;
            mBody.Pos = new Vector2(tmpX, tmpY);
            effectCtrl.MBody = mBody;
            //初始化动作
            float angle = Mathf.Deg2Rad* hc_.AttackDeg;
            effectCtrl.setVelocity(6 * Mathf.Cos(angle), 6 * Mathf.Sin(angle));
            //添加碰撞图形
            ShapeInfo mShapeInfo = new ShapeInfo();
            // A radius-3 circle trigger with category PropBit and mask HeroBit, moving with the
            // body.
            mShapeInfo.type = ShapeType.Circle;
            mShapeInfo.isTrigger = true;
            mShapeInfo.radius = 3;
            mShapeInfo.categoryBit = Constant.PropBit;
            mShapeInfo.maskBit = Constant.HeroBit;
            mBody.createShape(mShapeInfo);
            // While the projectile exists, it is the skill manager's attackObjCtrl.
            // effectCtrl.endFunc clears that when the 3 s object ends, which can be well before
            // this buff's Time of 6.
            hc_.getSkillManager().attackObjCtrl = effectCtrl;

            effectCtrl.endFunc = delegate() {
                hc_.getSkillManager().attackObjCtrl = null;
            };

            effectCtrl.contactBeginFunc = delegate(ConcactInfo info)
            {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        // On entry an enemy gets DEF_ADD_HIGH at Effect/100 and ADD_ATTACK_RATE of
                        // 50, or 60 for 2352 and 70 for 2353. Leaving the circle ends DEF_ADD_HIGH
                        // by type but leaves ADD_ATTACK_RATE to run out.
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.DEF_ADD_HIGH, (float)tmpBuff.Effect / 100, 5, 0.2f, null), hitHc, hc_, 1f));
                        float atkAddVal = 50;
                        if (buffData.Id == 2352)
                        {
                            atkAddVal = 60;
                        }
                        else if (buffData.Id == 2353)
                        {
                            atkAddVal = 70;
                        }
                        hitHc.buffManager.addBuff(createBuff(new BuffParam((int)BuffType.ADD_ATTACK_RATE, atkAddVal, 2f, 0, null), hitHc, hc_, 0f));
                    }
                }
            };
            effectCtrl.contactEndFunc = delegate(ConcactInfo info)
            {
                PhysicsBody curBody;
                if (info.Body1.Id == mBody.Id)
                {
                    curBody = info.Body2;
                }
                else
                {
                    curBody = info.Body1;
                }
                if (curBody.MGameObject.tag == "Hero")
                {
                    HeroBase hitHc = curBody.MGameObject.GetComponent<HeroBase>();
                    if (hitHc.TeamId != hc_.TeamId)
                    {
                        hitHc.buffManager.endBuffByType((int)BuffType.DEF_ADD_HIGH);
                    }
                }
            };
            return true;
        };
        tmpBuff.endFunc = delegate() {
            // Ending the buff resets the skill manager's skillTimes to 0.
            hc_.getSkillManager().skillTimes = 0;
            return true;
        };
        tmpBuff.effectFunc = delegate()
        {
            return true;  
         };
        return tmpBuff;
    }

    /*地狱引擎*/
    public static BuffBase createBuff2410(HeroBase hc_, BuffBaseVo buffData)
    {
        // No delegates are attached; this buff only carries CurVal, set from the rank Id. 2411
        // gives 15, rising by 5 per rank to 35 for 2415; any other Id leaves CurVal as the
        // BuffBase constructor set it.
        BuffBase tmpBuff = new BuffBase(buffData);
        if (buffData.Id == 2411)
        {
            tmpBuff.CurVal = 15;
        }
        else if (buffData.Id == 2412)
        {
            tmpBuff.CurVal = 20;
        }
        else if (buffData.Id == 2413)
        {
            tmpBuff.CurVal = 25;
        }
        else if (buffData.Id == 2414)
        {
            tmpBuff.CurVal = 30;
        }
        else if (buffData.Id == 2415)
        {
            tmpBuff.CurVal = 35;
        }
        return tmpBuff;
    }

    /*守卫技能*/
    public static BuffBase createBuff2420(HeroBase hc_,BuffBaseVo buffData) {
        return new BuffBase(buffData)
        {
            startFunc = delegate()
            { 
                // A dead caster gets no flash, sound, shield effect or shield HP, but startFunc
                // still returns true.
                if (!hc_.Alive) { 
                    return true; 
                }
				string f_res = "effect_flash";
				hc_.flash(3, f_res, true);
				AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("sound_jn_asjh1"));
                // The shield effect is added only when rotateNode has no child named effect_dun.
                // Naming the new object that below lets the next cast find it, so repeated casts
                // keep a single effect.
                if (null == hc_.rotateNode.Find("effect_dun"))
                {
                    GameObject go = SingtonMgr.effectFactory.createEffect("effect_dun");
                    go.transform.parent = hc_.rotateNode;
                    go.transform.localPosition = new Vector3(0f, 0f, 0f);
                    Vector3 scale = go.transform.localScale;
                    scale.x = 3;
                    scale.y = 3;
                    go.transform.localScale = scale;
                    go.name = "effect_dun";
                }
                // Shield HP is assigned from Effect, replacing any remaining value rather than
                // adding to it.
                hc_.getAttrManager().HuDunHp = (float)buffData.Effect;
                return true;
            },
            endFunc = delegate()
            {
                return true;
            }
        };
    }

}
