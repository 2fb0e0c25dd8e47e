/*
 * Implements one hero's spirit skills and another hero's falcon bookkeeping as part of
 * HeroController. createGuanYuSpirit launches a spirit along attackDeg, stops it after a
 * configured time or on ground contact, and keeps it in GuanYuSpiritObjCtrlArr, a list capped at a
 * configured size. The other Guan Yu methods read that list to absorb, swap places with, pull in,
 * explode or fire from the spirits, and they remove entries they use up. Each spawned effect pairs
 * a GameObject, an ObjectController whose Time is zeroed wherever a spirit is discarded, and a
 * PhysicsBody whose category and mask bits choose what it touches. Its contactBeginFunc deals
 * damage through a temporary AttackController. The Hua Mulan part counts attacks into attackTimes,
 * which createGuanYuSpiritAtk also reads, and keeps a falcon target cleared by a timer.
 */
using System;
using UnityEngine;
using Spine.Unity;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HeroController : HeroBase, IPhysicsEvent
{
    #region 关羽
    /// <summary>
    /// Plays the cast sound and animation, enforces the spirit cap, then builds the spirit object,
    /// its visual effect, its physics body and its contact handler before adding it to
    /// GuanYuSpiritObjCtrlArr.
    /// </summary>
    public void createGuanYuSpirit()
    {
        AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip(HeroConfig.SoundResDic[75][2]));
        SetAnimation("rifleshoot2_1", false, 1);
        // The cap is the Effect of sub-buff 117804 in entry 178. When the list is already full,
        // the oldest spirit at index 0 is zeroed and dropped before the new one is added at the
        // end. With a cap of 3 and three spirits alive, one is removed and the count returns to 3.
        if (GuanYuSpiritObjCtrlArr.Count >= BaseData.SubBuffBaseMap[178][117804].Effect) {
            GuanYuSpiritObjCtrlArr[0].Time = 0;
            GuanYuSpiritObjCtrlArr.RemoveAt(0);
        }
        string effectType = string.Empty;
        // The effect name depends on who is viewing. The local player's own hero (Uid equals
        // AppDelegate.UID) gets the My variant, a teammate on the local team gets Friend, and
        // everyone else gets Enemy. Skin 219 swaps the 215 suffix for 219 in each case.
        if (Uid == AppDelegate.UID)
        {
            effectType = "generalidleMy_guanyu215";
            if (skinId == 219)
            {
                effectType = "generalidleMy_guanyu219";
            }
        }
        else if (TeamId == SingtonMgr.gameManager.MyTeamId)
        {
            effectType = "generalidleFriend_guanyu215";
            if (skinId == 219)
            {
                effectType = "generalidleFriend_guanyu219";
            }
        }
        else
        {
            effectType = "generalidleEnemy_guanyu215";
            if (skinId == 219)
            {
                effectType = "generalidleEnemy_guanyu219";
            }
        }
        // The spirit reuses the hero's skeletonPrefab and appears at the hero's position. Its x
        // scale takes faceDir's sign with the prefab's magnitude, so faceDir -1 and scale 1.2 give
        // -1.2.
        GameObject atkObj = GameObject.Instantiate(skeletonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
        SkeletonAnimation atkObjAni = atkObj.GetComponent<SkeletonAnimation>();
        atkObjAni.state.SetAnimation(0, "rifleshoot2_2", true);
        atkObj.transform.position = getRPosition();
        atkObj.name = "guanYuSpirit";
        Vector2 tmpLs = atkObj.transform.localScale;
        tmpLs.x = (faceDir * Mathf.Abs(tmpLs.x));
        atkObj.transform.localScale = tmpLs;
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Owner = this;
        // Time starts at 10*60 = 600. A flag of 1 marks the moving phase, and only while it is 1
        // do Hero, Tower, Ore and HitObj contacts have any effect.
        atkObjCtrl.Time = 10 * 60;
        atkObjCtrl.flag = 1;
        // The effect is parented to the spirit, so it follows the spirit and inherits its mirrored
        // scale.
        GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectType);
        effectObj.transform.parent = atkObj.transform;
        Vector3 effectPos = effectObj.transform.localPosition;
        // These are local offsets from the spirit. Skin 219 uses its own offset pair, and the x
        // scale is always set to 2.5.
        effectPos.x = -0.5f;
        effectPos.y = 0.50f;
        if (skinId == 219)
        {
            effectPos.x = -0.284f;
            effectPos.y = 0.66f;
        }
        effectObj.transform.localPosition = effectPos;
        Vector3 tempScale = effectObj.transform.localScale;
        tempScale.x = 2.5f;
        effectObj.transform.localScale = tempScale;

        // The first shape is a trigger in the bullet category. It is masked to floor, hero, HitObj
        // and HitSkillObj bodies, so it reports contacts to the handler without blocking movement.
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0;
        atkBody.Pos = getRPosition();
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.width = bodyW;
        shapeInfo.height = bodyH;
        shapeInfo.isTrigger = true;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        shapeInfo.offsetY = 0.5f;
        atkBody.createShape(shapeInfo);

        // The second shape is solid, sits in the HitObj category and is masked to bullets. This
        // lets bullet bodies collide with the spirit, and the Bullet branch of the handler deals
        // with them.
        ShapeInfo shapeInfo2 = new ShapeInfo();
        shapeInfo2.type = ShapeType.Rect;
        shapeInfo2.width = bodyW;
        shapeInfo2.height = bodyH;
        shapeInfo2.isTrigger = false;
        shapeInfo2.categoryBit = Constant.HitObjBit;
        shapeInfo2.maskBit = Constant.BulletBit;
        shapeInfo2.offsetX = 0.5f;
        atkBody.createShape(shapeInfo2);

        atkObjCtrl.MBody = atkBody;

        // Converts attackDeg from degrees to radians. The velocity is the Effect of 117802 times
        // (cos, sin), so attackDeg 90 with speed 8 gives (0, 8).
        float deltaY = ((Mathf.PI / 180) * attackDeg);
        atkObjCtrl.setVelocity(BaseData.SubBuffBaseMap[178][117802].Effect * Mathf.Cos(deltaY), BaseData.SubBuffBaseMap[178][117802].Effect * Mathf.Sin(deltaY));
        // After the Time of 117802, the spirit stops: velocity goes to zero, it switches to the
        // idle animation and flag drops to 0. Ground contact runs the same steps, so whichever
        // happens later just sets the same values again.
        GameUtil.callFuncAfterDelayTimeInnerBattle(BaseData.SubBuffBaseMap[178][117802].Time, ()=>{
            atkObjCtrl.setVelocity(Vector2.zero);
            atkObjAni.state.SetAnimation(0, "generalidle_1", true);
            atkObjCtrl.flag = 0;
        });

        // The handler finds the other body by taking whichever of Body1 and Body2 is not the
        // spirit's own body. It then branches on that body's tag.
        atkObjCtrl.contactBeginFunc = (ConcactInfo info)=>{
            PhysicsBody otherPBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (otherPBody.MGameObject != null)
            {
                if (otherPBody.MGameObject.CompareTag("Ground"))
                {
                    atkObjCtrl.setVelocity(Vector2.zero);
                    atkObjAni.state.SetAnimation(0, "generalidle_1", true);
                    atkObjCtrl.flag = 0;
                }
                else if (otherPBody.MGameObject.CompareTag("Hero"))
                {
                    // Hero, Tower and Ore hits work the same way. While the spirit is moving and
                    // the target is on another team, a temporary AttackController is built with a
                    // multiplier of Effect 117807 / 100 (150 gives 1.5), passed to getHurt, and
                    // then destroyed.
                    if (atkObjCtrl.flag == 1)
                    {
                        HeroBase hero = otherPBody.MGameObject.GetComponent<HeroBase>();
                        if (hero != null && hero.TeamId != TeamId)
                        {
                            GameObject attackObj = new GameObject();
                            AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                            attackCtrl.isSkill = true;
                            attackCtrl.DamageMult = BaseData.SubBuffBaseMap[178][117807].Effect / 100.0f;
                            attackCtrl.setOwner(this);
                            hero.getHurt(attackCtrl);
                            MonoBehaviour.Destroy(attackObj);
                        }
                    }
                }
                else if (otherPBody.MGameObject.CompareTag("Bullet"))
                {
                    // This branch does not check flag, so a stopped spirit still makes enemy-owned
                    // bullets call OnHitExplode.
                    AttackController targetController = (AttackController)otherPBody.MGameObject.GetComponent<AttackController>();
                    if (targetController.Owner != null && targetController.Owner.TeamId != TeamId)
                    {
                        targetController.OnHitExplode();
                    }
                }
                else if (otherPBody.MGameObject.CompareTag("Tower"))
                {
                    if (atkObjCtrl.flag == 1)
                    {
                        Tower tower = otherPBody.MGameObject.GetComponent<Tower>();
                        if (tower != null && tower.TeamId != TeamId)
                        {
                            GameObject attackObj = new GameObject();
                            AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                            attackCtrl.isSkill = true;
                            attackCtrl.DamageMult = BaseData.SubBuffBaseMap[178][117807].Effect / 100.0f;
                            attackCtrl.setOwner(this);
                            tower.getHurt(attackCtrl);
                            MonoBehaviour.Destroy(attackObj);
                        }
                    }
                }
                else if (otherPBody.MGameObject.CompareTag("Ore"))
                {
                    if (atkObjCtrl.flag == 1)
                    {
                        Ore ore = otherPBody.MGameObject.GetComponent<Ore>();
                        if (ore != null && ore.TeamId != TeamId)
                        {
                            GameObject attackObj = new GameObject();
                            AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                            attackCtrl.isSkill = true;
                            attackCtrl.DamageMult = BaseData.SubBuffBaseMap[178][117807].Effect / 100.0f;
                            attackCtrl.setOwner(this);
                            // Ore.getHurt takes an extra argument, passed here as 1.
                            ore.getHurt(attackCtrl, 1);
                            MonoBehaviour.Destroy(attackObj);
                        }
                    }
                }
                else if (otherPBody.MGameObject.CompareTag("HitObj"))
                {
                    if (atkObjCtrl.flag == 1)
                    {
                        ObjectController oc = otherPBody.MObjectController;
                        if (oc != null)
                        {
                            if (oc.Owner != null && oc.Owner.TeamId != TeamId)
                            {
                                // When a moving spirit touches an object owned by an enemy, the
                                // spirit takes itself out of the list and zeroes its Time. If it
                                // was already removed, the search finds nothing and only the Time
                                // is zeroed.
                                for (int i = 0; i < GuanYuSpiritObjCtrlArr.Count; i++)
                                {
                                    if (GuanYuSpiritObjCtrlArr[i] == atkObjCtrl)
                                    {
                                        GuanYuSpiritObjCtrlArr.RemoveAt(i);
                                        break;
                                    }
                                }
                                atkObjCtrl.Time = 0;
                            }
                        }
                    }
                }
            }
        };
        // The spirit is added only after it is fully configured. The SmallMapSkill event is sent
        // only for the local player's own hero.
        GuanYuSpiritObjCtrlArr.Add(atkObjCtrl);
        if (Uid == AppDelegate.UID)
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.SmallMapSkill, atkObjCtrl));
        }
    }
    /// <summary>
    /// Consumes every current spirit. Healing and both buffs scale with the spirit count, so they
    /// must read GuanYuSpiritObjCtrlArr.Count before the list is cleared at the end.
    /// </summary>
    public void createGuanYuAbsorbSpirit()
    {
        AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip(HeroConfig.SoundResDic[75][3]));
        SetAnimation("rifleshoot2_3", false, 1);
        // Heals by the Effect of 117602 times the spirit count. With an Effect of 4 and three
        // spirits, addHpPer receives 12.
        attrManager.addHpPer(BaseData.SubBuffBaseMap[176][117602].Effect * GuanYuSpiritObjCtrlArr.Count);
        buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(117604, BaseData.SubBuffBaseMap[176][117604].Effect / 100.0f, BaseData.SubBuffBaseMap[176][117604].Time), this, this));
        // The value passed is (Effect 117606 + Effect 117607 × count) / 100. For example, (10 +
        // 5×3) / 100 = 0.25, lasting for the Time of 117606.
        buffManager.addBuff(CommonSkillFactory.createCommonSubDamagePerBuff(new BuffParam(117606, (BaseData.SubBuffBaseMap[176][117606].Effect + BaseData.SubBuffBaseMap[176][117607].Effect * GuanYuSpiritObjCtrlArr.Count) / 100.0f, BaseData.SubBuffBaseMap[176][117606].Time), this, this));
        for (int i = 0; i < GuanYuSpiritObjCtrlArr.Count; i++)
        {
            GuanYuSpiritObjCtrlArr[i].Time = 0;
        }
        GuanYuSpiritObjCtrlArr.Clear();
    }
    /// <summary>
    /// Swaps the hero's position with the position of its closest spirit, and does nothing when
    /// there are no spirits.
    /// </summary>
    public void guanYuExchangePosWithNearestSpirit()
    {
        if (GuanYuSpiritObjCtrlArr.Count == 0) return;
        // A linear scan compares squared distances, which rank the same as real distances without
        // a square root. On a tie the earlier spirit is kept because the test is strict.
        float minDist = (getRPosition() - GuanYuSpiritObjCtrlArr[0].MBody.Pos).sqrMagnitude;
        ObjectController spiritSelected = GuanYuSpiritObjCtrlArr[0];
        for (int i = 1; i < GuanYuSpiritObjCtrlArr.Count; i++)
        {
            float tmpDist = (getRPosition() - GuanYuSpiritObjCtrlArr[i].MBody.Pos).sqrMagnitude;
            if (tmpDist < minDist)
            {
                spiritSelected = GuanYuSpiritObjCtrlArr[i];
                minDist = tmpDist;
            }
        }
        // Both the hero's body and its transform move to the spirit's spot, and the spirit's body
        // takes the hero's old body position. The camera is told to track again only for the local
        // player's hero.
        Vector2 tmpPos = mBody.Pos;
        mBody.Pos = spiritSelected.MBody.Pos;
        this.transform.position = spiritSelected.MBody.Pos;
        spiritSelected.MBody.Pos = tmpPos;
        if (AppDelegate.UID == this.uid)
        {
            ((Component)AppDelegate.battleCamera).GetComponent<CamareController>().TrackPlayer(true);
        }
    }
    public void guanYuSpiritFlyToSelfPos()
    {
        // Walks backward because RemoveAt(i) runs inside the loop; a forward walk would skip the
        // element shifted into slot i. The pull radius is Effect 117601 / 100, so 500 gives 5
        // units.
        for (int i = GuanYuSpiritObjCtrlArr.Count - 1; i >= 0 ; i--)
        {
            if (Vector2.Distance(GuanYuSpiritObjCtrlArr[i].MBody.Pos, getRPosition()) <= BaseData.SubBuffBaseMap[176][117601].Effect/100.0f)
            {
                // Each spirit in range is replaced by a short-lived object with a 0.2 Time. It
                // starts at the spirit's position and has a trigger shape masked only to heroes.
                GameObject atkObj = GameObject.Instantiate(skeletonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                SkeletonAnimation anim = atkObj.GetComponent<SkeletonAnimation>();
                anim.state.SetAnimation(0, animas["idleAni"], true);
                atkObj.transform.position = GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                atkObj.name = "guanYuSpiritFly";
                ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
                atkObjCtrl.Owner = this;
                atkObjCtrl.Time = 0.2f;
                PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
                atkBody.MGameObject = atkObj;
                atkBody.EventDispter = atkObjCtrl;
                atkBody.GravitySacel = 0;
                atkBody.Pos = GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                atkObjCtrl.MBody = atkBody;
                ShapeInfo shapeInfo = new ShapeInfo();
                shapeInfo.type = ShapeType.Rect;
                shapeInfo.width = bodyW;
                shapeInfo.height = bodyH;
                shapeInfo.isTrigger = true;
                shapeInfo.categoryBit = Constant.BulletBit;
                shapeInfo.maskBit = Constant.HeroBit;
                shapeInfo.offsetY = 0.5f;
                atkBody.createShape(shapeInfo);

                // Every update, the velocity is recomputed with magnitude 30, pointing opposite to
                // the direction of the angle that calDegWithObjectController returns for this
                // object.
                atkObjCtrl.updateFunc = (float time)=>{
                    float deltaY = ((Mathf.PI / 180) * calDegWithObjectController(atkObjCtrl));
                    atkObjCtrl.setVelocity(new Vector2(-30*Mathf.Cos(deltaY), -30*Mathf.Sin(deltaY)));
                };
                // Touching the owner's own hero (same Uid) ends the object. An enemy hero it
                // touches gets sub-buff 117698, a 0.2-second movement buff that uses the object's
                // current velocity components.
                atkObjCtrl.contactBeginFunc = (ConcactInfo info)=>{
                    PhysicsBody otherPBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                    if (otherPBody.MGameObject != null && otherPBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hero = otherPBody.MGameObject.GetComponent<HeroBase>();
                        if (hero != null)
                        {
                            if(hero.Uid == this.Uid)
                                atkObjCtrl.Time = 0;
                            if (hero.TeamId != TeamId)
                            {
                                float deltaY = ((Mathf.PI / 180) * calDegWithObjectController(atkObjCtrl));
                                Vector2 tmpVel = new Vector2(-30 * Mathf.Cos(deltaY), -30 * Mathf.Sin(deltaY));
                                hero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXYMovementBuff(new BuffParam(117698, tmpVel.x, 0.2f), hero, this, tmpVel.y));
                            }
                        }
                    }
                };
                // The original spirit is zeroed and removed right after its replacement is set up,
                // at the same index the loop is visiting.
                GuanYuSpiritObjCtrlArr[i].Time = 0;
                GuanYuSpiritObjCtrlArr.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// Builds an object tagged Ground, so contact handlers that check tags, such as the spirit's,
    /// treat it as ground. Each update it follows the hero's position, and it lives for the given
    /// time. The controller is returned so the caller can manage it.
    /// </summary>
    public ObjectController createGuanYuNopassArea(float time)
    {
        GameObject atkObj = new GameObject();
        atkObj.name = "guanYuNopassArea";
        atkObj.transform.position = this.getRPosition();
        atkObj.tag = "Ground";
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Owner = this;
        atkObjCtrl.Time = time;
        atkObjCtrl.updateFunc = (float deltTime) =>
        {
            atkObjCtrl.MBody.Pos = getRPosition();
        };
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0;
        atkBody.IsStatic = false;
        atkBody.Pos = getRPosition();
        atkObjCtrl.MBody = atkBody;
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        // The box is 0.2 larger than the hero in each dimension. It sits in the floor category, is
        // masked to heroes, and uses groudBit = flagId + 1.
        shapeInfo.width = bodyW+0.2f;
        shapeInfo.height = bodyH+0.2f;
        shapeInfo.categoryBit = Constant.FloorBit;
        shapeInfo.maskBit = Constant.HeroBit;
        shapeInfo.groudBit = flagId + 1;
        atkBody.createShape(shapeInfo);
        return atkObjCtrl;
    }
    /// <summary>
    /// Creates a 0.2-second square trigger in front of the hero that hurts enemy heroes with a
    /// multiplier of 1.
    /// </summary>
    public void createGuanYuSlas()
    {
        GameObject atkObj = new GameObject();
        atkObj.name = "guanYuSlas";
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
        atkObjCtrl.Owner = this;
        atkObjCtrl.Time = 0.2f;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = atkObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0;
        atkBody.IsStatic = false;
        // The side length is s = Effect 117605 / 100, and the centre is placed faceDir × (s/2 +
        // 0.5) from the hero, leaving the near edge 0.5 in front. An Effect of 200 gives s = 2
        // with the centre 1.5 ahead.
        atkBody.Pos = new Vector2(getRPositionX() + faceDir * (BaseData.SubBuffBaseMap[176][117605].Effect / 100.0f / 2.0f + 0.5f), getRPositionY());
        atkObjCtrl.MBody = atkBody;
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.isTrigger = true;
        shapeInfo.width = BaseData.SubBuffBaseMap[176][117605].Effect / 100.0f;
        shapeInfo.height = BaseData.SubBuffBaseMap[176][117605].Effect / 100.0f;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = Constant.HeroBit;
        atkBody.createShape(shapeInfo);
        atkObjCtrl.contactBeginFunc = (ConcactInfo info)=>{
            PhysicsBody otherPBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (otherPBody.MGameObject)
            {
                // A temporary AttackController is created for any contact with a GameObject and is
                // destroyed afterwards, whether or not damage was dealt.
                GameObject attackObj = new GameObject();
                AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                attackCtrl.setOwner(this);
                attackCtrl.DamageMult = 1;
                if (otherPBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = otherPBody.MGameObject.GetComponent<HeroBase>();
                    if (hero != null && TeamId != hero.TeamId)
                    {
                        hero.getHurt(attackCtrl);
                    }
                }
                MonoBehaviour.Destroy(attackObj);
            }
        };
    }
    /// <summary>
    /// For each spirit within Effect 117806 / 100 of the hero, spawns a 0.2-second circular trigger
    /// at that spirit. The radius comes from Effect 117807 / 100 and the damage multiplier from
    /// Effect 117808 / 100. The spirits stay in the list.
    /// </summary>
    public void createGuanYuSpiritAreaDamage()
    {
        for (int i = 0; i < GuanYuSpiritObjCtrlArr.Count; i++)
        {
            if (Vector2.Distance(GuanYuSpiritObjCtrlArr[i].MBody.Pos, getRPosition()) <= BaseData.SubBuffBaseMap[178][117806].Effect/100.0f)
            {
                GameObject atkObj = new GameObject();
                atkObj.name = "guanYuSpiritAreaDamage";
                ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
                atkObjCtrl.Owner = this;
                atkObjCtrl.Time = 0.2f;
                PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
                atkBody.MGameObject = atkObj;
                atkBody.EventDispter = atkObjCtrl;
                atkBody.GravitySacel = 0;
                atkBody.IsStatic = false;
                atkBody.Pos = GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                atkObjCtrl.MBody = atkBody;
                ShapeInfo shapeInfo = new ShapeInfo();
                shapeInfo.type = ShapeType.Circle;
                shapeInfo.isTrigger = true;
                shapeInfo.radius = BaseData.SubBuffBaseMap[178][117807].Effect / 100.0f;
                shapeInfo.categoryBit = Constant.BulletBit;
                shapeInfo.maskBit = Constant.HeroBit;
                atkBody.createShape(shapeInfo);


                atkObjCtrl.contactBeginFunc = (ConcactInfo info)=>{
                    PhysicsBody otherPBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                    if (otherPBody.MGameObject)
                    {
                        GameObject attackObj = new GameObject();
                        AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                        attackCtrl.setOwner(this);
                        attackCtrl.isSkill = true;
                        attackCtrl.DamageMult = BaseData.SubBuffBaseMap[178][117808].Effect / 100.0f;
                        if (otherPBody.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase hero = otherPBody.MGameObject.GetComponent<HeroBase>();
                            if (hero != null && TeamId != hero.TeamId)
                            {
                                hero.getHurt(attackCtrl);
                            }
                        }
                        MonoBehaviour.Destroy(attackObj);
                    }
                };
            }
        }
    }
    /// <summary>
    /// Each spirit within Effect 117809 / 100 of targetPos launches a one-second circle of radius
    /// 0.5 toward the target. The circle damages the first enemy hero it touches with multiplier
    /// Effect 117810 / 100, then ends itself by zeroing Time.
    /// </summary>
    public void createGuanYuSpiritAtkEnemy(Vector2 targetPos)
    {
        for (int i = 0; i < GuanYuSpiritObjCtrlArr.Count; i++)
        {
            if (Vector2.Distance(GuanYuSpiritObjCtrlArr[i].MBody.Pos, targetPos) <= BaseData.SubBuffBaseMap[178][117809].Effect / 100.0f)
            {
                GameObject atkObj = new GameObject();
                atkObj.name = "guanYuSpiritAtkEnemy";
                atkObj.transform.position = GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj);
                atkObjCtrl.Time = 1;
                atkObjCtrl.Owner = this;
                PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
                atkBody.MGameObject = atkObj;
                atkBody.EventDispter = atkObjCtrl;
                atkBody.GravitySacel = 0;
                atkBody.Pos = GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                atkObjCtrl.MBody = atkBody;
                ShapeInfo shapeInfo = new ShapeInfo();
                shapeInfo.type = ShapeType.Circle;
                shapeInfo.isTrigger = true;
                shapeInfo.radius = 0.5f;
                shapeInfo.categoryBit = Constant.BulletBit;
                shapeInfo.maskBit = Constant.HeroBit;
                atkBody.createShape(shapeInfo);

                atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
                    {
                        PhysicsBody otherPBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
                        if (otherPBody.MGameObject)
                        {
                            GameObject attackObj = new GameObject();
                            AttackController attackCtrl = attackObj.AddComponent<AttackController>();
                            attackCtrl.setOwner(this);
                            attackCtrl.isSkill = true;
                            attackCtrl.DamageMult = BaseData.SubBuffBaseMap[178][117810].Effect / 100.0f;
                            if (otherPBody.MGameObject.CompareTag("Hero"))
                            {
                                HeroBase hero = otherPBody.MGameObject.GetComponent<HeroBase>();
                                if (hero != null && TeamId != hero.TeamId)
                                {
                                    hero.getHurt(attackCtrl);
                                    atkObjCtrl.Time = 0;
                                }
                            }
                            MonoBehaviour.Destroy(attackObj);
                        }
                    };
                Vector2 vc = targetPos - GuanYuSpiritObjCtrlArr[i].MBody.Pos;
                // Vector2.Angle returns an unsigned 0 to 180 degrees, so the angle is negated when
                // the spirit is above the target, making the shot point downward. Heights within
                // 0.00001 of each other count as level.
                float angle = Vector2.Angle(vc, Vector2.right);
                if ((GuanYuSpiritObjCtrlArr[i].MBody.Pos.y - targetPos.y) > 0.00001f)
                {
                    angle = -angle;
                }
                float deltaY = ((Mathf.PI / 180) * angle);
                // The speed is 20, and 1 is added to the y component. For a spirit at (0,2) and a
                // target at (2,0), the angle is -45 and the velocity is (14.14, -13.14).
                atkObjCtrl.setVelocity(new Vector2(20 * Mathf.Cos(deltaY), 20 * Mathf.Sin(deltaY)+1));
            }
        }
    }
    /// <summary>
    /// Every spirit fires one bullet from 0.7 above its body, using the skin's bullet prefab. The
    /// bullet travels along AttackDeg at attrManager.BulletSpeed, and updateDeg receives the angle
    /// in radians.
    /// </summary>
    public void createGuanYuSpiritAtk()
    {
        for (int i = 0; i < GuanYuSpiritObjCtrlArr.Count; i++)
        {
            string prefabName = "bullet_guanYu215";
            if (skinId == 219)
            {
                prefabName = "bullet_guanYu219";
            }
            GameObject attack = SingtonMgr.bulletFactory.createBullet(prefabName);
            attack.name = prefabName;
            Vector3 vc3 = new Vector3(GuanYuSpiritObjCtrlArr[i].MBody.Pos.x, GuanYuSpiritObjCtrlArr[i].MBody.Pos.y + 0.7f, 0);
            attack.transform.position = vc3;
            attack.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            AttackController ac = attack.GetComponent<AttackController>();
            BulletController bc = ac as BulletController;
            bc.setOwner(this);
            float deltaY = ((Mathf.PI / 180) * AttackDeg);
            bc.setVelocity(attrManager.BulletSpeed * Mathf.Cos(deltaY), attrManager.BulletSpeed * Mathf.Sin(deltaY));
            bc.updateDeg(deltaY);
            bc.StartPos = vc3;
            SkeletonAnimation anim = GuanYuSpiritObjCtrlArr[i].MGameObject.GetComponent<SkeletonAnimation>();
            // The spirit plays rifleshoot_3 when attackTimes is 0 and rifleshoot_4 otherwise.
            // attackTimes is the same counter that onHuaMulanAttack advances and resets.
            if (attackTimes == 0)
            {
                anim.state.SetAnimation(0, "rifleshoot_3", false);
            }
            else
            {
                anim.state.SetAnimation(0, "rifleshoot_4", false);
            }
        }
    }
    #endregion

    #region 花木兰

    public void onHMZQDead()
    {
    }

    /// <summary>
    /// Counts attacks only while the falcon cannot attack. When the count reaches Effect 118403, it
    /// resets to 0 and sets HuaMulanFalconCanAttack. With a threshold of 3, the third call sets the
    /// flag, and later calls change nothing until the flag is cleared elsewhere.
    /// </summary>
    private void onHuaMulanAttack()
    {
        if (!HuaMulanFalconCanAttack)
        {
            attackTimes++;
            if (attackTimes >= BaseData.SubBuffBaseMap[184][118403].Effect)
            {
                attackTimes = 0;
                HuaMulanFalconCanAttack = true;
            }
        }
    }

    /// <summary>
    /// Cancels any pending clear by its stored id before setting the new target. Each retarget
    /// therefore gets a fresh 0.5 seconds before HuaMulanFalconTarget returns to null, and the new
    /// timer's id is kept for the next cancel.
    /// </summary>
    private void setHuaMulanFalconTarget(HeroBase target)
    {
        SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(HuaMulanFalconTargetFunId);
        HuaMulanFalconTarget = target;
        HuaMulanFalconTargetFunId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.5f, ()=>{
            HuaMulanFalconTarget = null;
        }, 1);
    }


    #endregion
}
