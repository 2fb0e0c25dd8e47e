/*
 * Skill logic for several heroes, written as part of the partial HeroController. An ice vortex
 * damages and pulls enemy heroes, homes back onto the caster once bIceHunterHadUseSecondSkill is
 * set, and bursts into a one-second ice area on arrival; a short melee box hits and slows. Attack,
 * crit and movement counters turn on the bJiangZiya position flags, and those flags change later
 * arrows. Spawned objects share one pattern: an effect GameObject is wrapped in an
 * ObjectController, given a PhysicsBody with a trigger shape whose EventDispter is that
 * controller, and given a lifetime Time. Contact callbacks deal damage through a temporary
 * AttackController, and tuning values come from BaseData.SubBuffBaseMap, with Effect divided by
 * 100.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Spine.Unity;

//所有英雄继承对象，作用：处理英雄碰撞和触发事件
public partial class HeroController : HeroBase, IPhysicsEvent
{
    /// <summary>
    /// Spawns the vortex in front of the hero and keeps bIceHunterInnerEddy true until its endFunc
    /// runs. Its lifetime is 116203's Time, and it damages and pulls each enemy hero that enters
    /// it.
    /// </summary>
    public void createIceHunterHeroEddy()
    {
        //播放音效
        AudioClip audio = View.ui.getAudioClip(HeroConfig.SoundResDic[69][2]); //bingliehun_skill_2
        AudioUtil.PlayAudioByDis(this, audio);

        bIceHunterInnerEddy = true;

        //子弹开始位置
        Vector2 startPos = new Vector2(getRPositionX() + (float)BaseData.SubBuffBaseMap[162][116209].Effect / 100f * faceDir, getRPositionY() + 2);
        //特效
        string areaEffectName = string.Format("effect_iceHunter{0}AreaEffectAppearBg", skinId);
        GameObject areaEffectAppearObj = SingtonMgr.effectFactory.createEffect(areaEffectName);
        areaEffectAppearObj.transform.position = startPos;

        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(areaEffectAppearObj, true);
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();

        //特效变化
        int changeEffectCircleFuncId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.3f, () => {
            string areaEffectName2 = string.Format("effect_iceHunterAreaEffectCircle{0}Bg", skinId);
            areaEffectAppearObj = SingtonMgr.effectFactory.createEffect(areaEffectName2);
            areaEffectAppearObj.transform.position = atkObjCtrl.MBody.Pos;
            atkObjCtrl.setGameObject(areaEffectAppearObj);
        });

        //存储吸引范围内的英雄
        List<HeroBase> hadAttractHeroArr = new List<HeroBase>();

        atkObjCtrl.Owner = this;
        atkObjCtrl.Time = BaseData.SubBuffBaseMap[162][116203].Time;
        // On expiry this clears the vortex flag, resets IceHunterAddAdPenCnt and ends buff 116302
        // on the caster.
        atkObjCtrl.endFunc = () =>
        {
            bIceHunterInnerEddy = false;
            IceHunterAddAdPenCnt = 0;

            this.buffManager.endBuffByType(116302);
            SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(changeEffectCircleFuncId);
        };

        // Until bIceHunterHadUseSecondSkill is set, the vortex stays where it spawned. After that
        // it is steered toward the hero every update.
        atkObjCtrl.updateFunc = (time) =>
        {
            //是否启动了二技能逻辑
            if (bIceHunterHadUseSecondSkill)
            {
                Vector2 heroPos = this.getRPosition();
                Vector2 bulletPos = atkObjCtrl.MBody.Pos;

                Vector2 dpos = heroPos - bulletPos;

                //英雄位置和子弹位置较近销毁子弹
                if (Vector2.Distance(heroPos, bulletPos) <= 0.1f)
                {
                    AudioUtil.StopAudio(this);
                    createIceHunterHeroIceArea(atkObjCtrl.MBody.Pos);

                    atkObjCtrl.Time = 0;
                }
                else
                {
                    // Vector2.Angle is unsigned (0 to 180), so the sign is flipped when the hero
                    // is below the vortex. For example, dpos (0, -2) gives 90, which becomes -90,
                    // and the velocity is then (0, -speed).
                    float curAngel = Vector2.Angle(dpos, Vector2.right);
                    if (heroPos.y < atkObjCtrl.MBody.Pos.y)
                    {
                        curAngel = -curAngel;
                    }

                    //向指定方向移动控制速度
                    float rad = Mathf.Deg2Rad * curAngel;
                    // The speed is 116208's Effect / 100, split into x and y by the aim angle.
                    atkObjCtrl.setVelocity(
                        (float)BaseData.SubBuffBaseMap[162][116208].Effect / 100f * Mathf.Cos(rad),
                        (float)BaseData.SubBuffBaseMap[162][116208].Effect / 100f * Mathf.Sin(rad)
                    );

                    // The pull buff is added again each update with the current center, so trapped
                    // heroes are pulled toward where the vortex is now rather than where it was
                    // when they entered.
                    for (int i = 0; i < hadAttractHeroArr.Count; i++)
                    {
                        hadAttractHeroArr[i].buffManager.addBuff(
                            CommonSkillFactory.createCommonAttractBuff(new BuffParam(116208, 1, (float)BaseData.SubBuffBaseMap[162][116203].Time), hadAttractHeroArr[i], this, atkObjCtrl.MBody.Pos)
                        );
                    }
                }
            }
        };

        atkBody.MGameObject = areaEffectAppearObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0;
        atkBody.Pos = startPos;

        atkObjCtrl.MBody = atkBody;

        // The trigger circle's radius is 116204's Effect / 100. With category BulletBit and mask
        // HeroBit, only hero bodies produce contacts.
        ShapeInfo attackShape = new ShapeInfo();
        attackShape.type = ShapeType.Circle;
        attackShape.isTrigger = true;
        attackShape.radius = (float)BaseData.SubBuffBaseMap[162][116204].Effect / 100f;
        attackShape.categoryBit = Constant.BulletBit;
        attackShape.maskBit = Constant.HeroBit;
        atkBody.createShape(attackShape);

        // Enemy heroes entering get a percentage blood-loss buff and a pull buff toward the
        // center. The blood-loss buff takes 116201's Effect / 100 as its value, 116203's Time as
        // its duration and 116202's Time as its last argument. Allies and non-heroes are ignored.
        atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            // The contact may list the vortex as either body, so the other side is picked by
            // comparing Ids. The same test is used in every contact callback below.
            PhysicsBody other = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject != null && other.MGameObject.CompareTag("Hero"))
            {
                HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                if (target != null && TeamId != target.TeamId)
                {
                    //进范围扣血
                    target.buffManager.addBuff(
                        CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(116201, (float)BaseData.SubBuffBaseMap[162][116201].Effect / 100f, (float)BaseData.SubBuffBaseMap[162][116203].Time, (float)BaseData.SubBuffBaseMap[162][116202].Time), target, this)
                    );

                    //进范围牵引效果
                    target.buffManager.addBuff(
                        CommonSkillFactory.createCommonAttractBuff(new BuffParam(116208, 1, (float)BaseData.SubBuffBaseMap[162][116203].Time), target, this, atkObjCtrl.MBody.Pos)
                    );

                    hadAttractHeroArr.Add(target);
                }
            }
        };
        // Leaving the circle ends both buffs on that hero and drops it from the tracked list, so
        // it stops being re-pulled.
        atkObjCtrl.contactEndFunc = (ConcactInfo info) =>
        {
            PhysicsBody other = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject != null && other.MGameObject.CompareTag("Hero"))
            {
                HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                if (target != null && TeamId != target.TeamId)
                {
                    target.buffManager.endBuffByType(116201);
                    target.buffManager.endBuffByType(116208);

                    for (int i = 0; i < hadAttractHeroArr.Count; i++)
                    {
                        if (hadAttractHeroArr[i].Uid == target.Uid)
                        {
                            hadAttractHeroArr.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        };
    }
    /// <summary>
    /// Places an invisible 3×3 trigger box on the hero for 0.1 s. Each enemy hero touched takes one
    /// skill hit at 116205's Effect / 100 and gets slow buff 116206, with 116206's Effect / 100 as
    /// its value and 116206's Time as its duration.
    /// </summary>
    public void createIceHunterHeroIceHand()
    {
        GameObject obj = new GameObject();
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(obj, false);
        atkObjCtrl.Time = 0.1f;

        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = obj;
        atkBody.EventDispter = atkObjCtrl;

        atkBody.GravitySacel = 0;
        atkBody.Pos = getRPosition();

        atkObjCtrl.MBody = atkBody;

        ShapeInfo attackShape = new ShapeInfo();
        attackShape.type = ShapeType.Rect;
        attackShape.isTrigger = true;
        attackShape.width = 3;
        attackShape.height = 3;
        attackShape.categoryBit = Constant.BulletBit;
        attackShape.maskBit = Constant.HeroBit;
        atkBody.createShape(attackShape);

        atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            PhysicsBody other = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject != null && other.MGameObject.CompareTag("Hero"))
            {
                HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                if (target != null && TeamId != target.TeamId)
                {
                    // A throwaway AttackController carries isSkill, the multiplier and the owner
                    // into getHurt. It is destroyed right after the call, so getHurt must read it
                    // immediately.
                    GameObject obj2 = new GameObject();
                    AttackController atkObjCtrl2 = obj2.AddComponent<AttackController>();
                    atkObjCtrl2.isSkill = true;
                    atkObjCtrl2.DamageMult = (float)BaseData.SubBuffBaseMap[162][116205].Effect / 100f;
                    atkObjCtrl2.setOwner(this, false);

                    target.getHurt(atkObjCtrl2, 1);
                    GameObject.Destroy(obj2);

                    target.buffManager.addBuff(
                        CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(116206, (float)BaseData.SubBuffBaseMap[162][116206].Effect / 100f, (float)BaseData.SubBuffBaseMap[162][116206].Time), target, this)
                    );
                }
            }
        };
    }
    /// <summary>
    /// Created by the vortex when it reaches the hero. Plays a sound and the explosion effect, then
    /// for 1 s each enemy hero entering a circle of the vortex's radius (116204) takes one skill
    /// hit at 116207's Effect / 100.
    /// </summary>
    public void createIceHunterHeroIceArea(Vector2 pos)
    {
        AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip(HeroConfig.SoundResDic[69][5]));

        string areaEffectName = string.Format("effect_iceHunterAreaEffectExplore{0}Bg", skinId);
        GameObject explodeEffectObj = SingtonMgr.effectFactory.createEffect(areaEffectName);
        explodeEffectObj.transform.position = pos;

        GameObject obj = new GameObject();
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(obj, true);
        atkObjCtrl.Time = 1.0f;

        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = obj;
        atkBody.EventDispter = atkObjCtrl;

        atkBody.GravitySacel = 0;
        atkBody.Pos = pos;

        atkObjCtrl.MBody = atkBody;

        ShapeInfo attackShape = new ShapeInfo();
        attackShape.type = ShapeType.Circle;
        attackShape.isTrigger = true;
        attackShape.radius = (float)BaseData.SubBuffBaseMap[162][116204].Effect / 100f;
        attackShape.categoryBit = Constant.BulletBit;
        attackShape.maskBit = Constant.HeroBit;
        atkBody.createShape(attackShape);

        atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            PhysicsBody other = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject != null && other.MGameObject.CompareTag("Hero"))
            {
                HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                if (target != null && TeamId != target.TeamId)
                {
                    GameObject obj2 = new GameObject();
                    AttackController atkObjCtrl2 = obj2.AddComponent<AttackController>();
                    atkObjCtrl2.isSkill = true;
                    atkObjCtrl2.DamageMult = (float)BaseData.SubBuffBaseMap[162][116207].Effect / 100f;
                    atkObjCtrl2.setOwner(this, false);

                    target.getHurt(atkObjCtrl2, 1);
                    GameObject.Destroy(obj2);
                }
            }
        };
    }

    public void onIceHunterDead()
    {
        // Resets the skill step counter when this hero dies.
        UseSkillStep = 0;
    }

    /// <summary>
    /// A non-null controller is accepted only while PassiveSkillCd is at or below zero. Acceptance
    /// saves the current SkillCD and resets skill time; otherwise the controller is cleared.
    /// Passing null writes the saved cooldown back to skill 1 and clears the controller.
    /// </summary>
    public void SetJCDPController(HeroBase controller)
    {
        if(controller != null)
        {
            if ((float)skillManager.PassiveSkillCd <= 0)
            {
                JCDPController = controller;
                //重置被吸星大法英雄的技能
                JCDPSkillCDBeforeUseBeSkill = getSkillManager().SkillCD;
                getSkillManager().resetSkillTime(false, 1);
            }
            else
            {
                JCDPController = null;
            }
        }
        else
        {
            getSkillManager().setSkillCD(1, JCDPSkillCDBeforeUseBeSkill);
            JCDPController = null;
        }

        // Both a rejected controller and a null one send 0. The icon event is dispatched only for
        // the local player's own hero.
        int heroId = 0;
        if(JCDPController != null)
        {
            heroId = (int)JCDPController.HeroId;
        }
        if(Uid == AppDelegate.UID)
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroIconChange, heroId));
        }
    }

    /// <summary>
    /// 芙蓉仙子，将获得圣剑
    /// </summary>
    public void onAttack92()
    {
        // Counts normal attacks and fires createQiPao on reaching 109201's Effect. For example,
        // with Effect 4, every fourth attack fires it and the counter restarts at 0.
        attackTimes++;

        if (attackTimes >= BaseData.SubBuffBaseMap[92][109201].Effect)
        {
            attackTimes = 0;

            JXSkillFactory.createQiPao(this);
        }
    }
    /// <summary>
    /// 姜太公：强化普攻三次战果三连箭
    /// </summary>
    public void onAttack41()
    {
        // Counts in attackTimes2, separate from attackTimes, and fires the three-arrow shot on
        // every third attack.
        attackTimes2++;

        if (attackTimes2 >= 3)
        {
            attackTimes2 = 0;

            createJiangWeiSkillArrow();
        }
    }
    public void createJiangWeiSkillArrow()
    {
        // The arrow variant comes from attackTimes, with 0 mapped to 1. That index picks both the
        // bullet name "effect_gongjian" + index and the branch below.
        int index = attackTimes;
        if (index == 0)
        {
            index = 1;
        }

        float posX = MBody.Pos.x;
        float posY = MBody.Pos.y;

        float rad = Mathf.Deg2Rad * AttackDeg;

        string name = "effect_gongjian" + index;

        // The bullet flies along AttackDeg at 24 units/s for 0.32 s, which covers about 7.68 units
        // before its time runs out.
        GameObject effectObj = SingtonMgr.bulletFactory.createBullet(name);
        effectObj.name = name;
        effectObj.transform.position = new Vector3(posX, posY, 0);
        effectObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, AttackDeg));

        AttackController atkCtrl = effectObj.GetComponent<AttackController>();

        // The bullet from the factory must carry a BulletController, because `as` yields null for
        // any other AttackController.
        BulletController bulletCtrl = atkCtrl as BulletController;
        bulletCtrl.setOwner(this, true);
        bulletCtrl.setVelocity(24 * Mathf.Cos(rad), 24 * Mathf.Sin(rad));
        bulletCtrl.updateDeg(rad);
        bulletCtrl.StartPos = new Vector2(posX, posY);
        bulletCtrl.Time = 0.32f;
        // The crit value is fixed from the hero's attributes at the moment of firing.
        atkCtrl.CritVal = BattleCal.calCritVal(getAttrManager());

        // Index 1 hits hardest (×5). Index 2 (×3) adds buff 10008 with 50 for 3 s, and index 3
        // (×1.5) adds buff 10007 with 1 for 2.5 s. Each index plays its own sound.
        if (index == 1)
        {
            atkCtrl.DamageMult = 5f;
            AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip("sound_jn_hj1"));
        }
        else if (index == 2)
        {
            atkCtrl.DamageMult = 3f;
            atkCtrl.addBuff(new BuffParam(10008, 50, 3));

            AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip("sound_jn_hj2"));
        }
        else if (index == 3)
        {
            atkCtrl.DamageMult = 1.5f;
            atkCtrl.addBuff(new BuffParam(10007, 1, 2.5f));

            AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip("sound_jn_hj3"));
        }
    }

    /// <summary>
    /// 姜子牙死亡
    /// </summary>
    public void onJiangZiyaDead()
    {
        // Death clears all three position flags, so each must be earned again.
        bJiangZiyaTianPos = false;
        bJiangZiyaDiPos = false;
        bJiangZiyaRenPos = false;
    }
    /// <summary>
    /// 姜子牙普攻
    /// </summary>
    public void onJiangZiyaNormalAtk()
    {
        // None of the three position triggers advance while buff 118103 has a nonzero effect.
        if (buffManager.getBuffEffect(118103) == 0)
        {
            // After nJiangZiyaMaxNormalAtkTimes attacks the counter restarts and the Tian flag is
            // set, which raises later arrow damage.
            nJiangZiyaNormalAtkTimes++;
            if (nJiangZiyaNormalAtkTimes >= nJiangZiyaMaxNormalAtkTimes)
            {
                nJiangZiyaNormalAtkTimes = 0;

                var buffBase = buffManager.getBuffBase(118202);
                // The AD and AP penetration buffs are both sized from 118202's Effect / 100 and
                // Time. They are added when 118202 is absent or Tian is not yet active, so an
                // active Tian flag only gets them again once the old buff is gone.
                if (buffBase == null || !bJiangZiyaTianPos)
                {
                    buffManager.addBuff(
                        CommonSkillFactory.createCommonAddAdPenPerBuff(new BuffParam(118202, (float)BaseData.SubBuffBaseMap[182][118202].Effect / 100f, (float)BaseData.SubBuffBaseMap[182][118202].Time), this, this)
                    );
                    buffManager.addBuff(
                        CommonSkillFactory.createCommonAddApPenPerBuff(new BuffParam(118298, (float)BaseData.SubBuffBaseMap[182][118202].Effect / 100f, (float)BaseData.SubBuffBaseMap[182][118202].Time), this, this)
                    );
                }

                // The floating message appears only on the first activation, and it shows the
                // required hit count.
                if (!bJiangZiyaTianPos)
                {
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,
                            new DmgDetail(uid, string.Empty, MsgHeroStatelType.heroStateXpMessage, 0, string.Format(" 命中{0}次激活天位",nJiangZiyaMaxNormalAtkTimes))
                            {
                                Pos = new Vector3(transform.position.x, transform.position.y - 1, transform.position.z),
                                DelayHideAfterShow = 0.5f
                            }
                    ));
                }
                bJiangZiyaTianPos = true;
                JiangZiyaTianEffect.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 姜子牙普攻暴击
    /// </summary>
    public void onJiangZiyaNormalAtkCrit()
    {
        if (buffManager.getBuffEffect(118103) == 0)
        {
            // A normal-attack crit sets the Ren flag, which makes later arrows stun heroes. The
            // message appears only the first time, and attack-up buff 118203 is added only if it
            // is not already present.
            if (!bJiangZiyaRenPos)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,
                        new DmgDetail(uid, string.Empty, MsgHeroStatelType.heroStateXpMessage, 0, "暴击激活人位")
                        {
                            Pos = new Vector3(transform.position.x, transform.position.y - 1, transform.position.z),
                            DelayHideAfterShow = 0.5f
                        }
                ));
            }
            bJiangZiyaRenPos = true;

            var buffBase = buffManager.getBuffBase(118203);
            if (buffBase == null)
            {
                buffManager.addBuff(
                    CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(118203, (float)BaseData.SubBuffBaseMap[182][118203].Effect / 100f, (float)BaseData.SubBuffBaseMap[182][118203].Time), this, this)
                );
            }
            JiangZiyaRenEffect.SetActive(true);
        }
    }
    /// <summary>
    /// 姜子牙移动
    /// </summary>
    /// <param name="moveLen"></param>
    public void onJiangZiyaMove(float moveLen)
    {
        if (buffManager.getBuffEffect(118103) == 0)
        {
            // Distance accumulates across calls. Each time it reaches nJiangZiyaMaxMoveLen, the
            // threshold is subtracted, the Di flag is set and HP is restored by 118205's Effect
            // through addHpPer.
            nJiangZiyaMoveLen += moveLen;
            if (nJiangZiyaMoveLen >= nJiangZiyaMaxMoveLen)
            {
                if (!bJiangZiyaDiPos)
                {
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,
                            new DmgDetail(uid, string.Empty, MsgHeroStatelType.heroStateXpMessage, 0, string.Format("移动{0}码激活地位", nJiangZiyaMaxMoveLen * 100))
                            {
                                Pos = new Vector3(transform.position.x, transform.position.y - 1, transform.position.z),
                                DelayHideAfterShow = 0.5f
                            }
                    ));
                }
                bJiangZiyaDiPos = true;
                // Subtracting instead of zeroing keeps the overshoot. With a max of 5 and 5.3
                // accumulated, 0.3 carries into the next stretch.
                nJiangZiyaMoveLen -= nJiangZiyaMaxMoveLen;
                attrManager.addHpPer(BaseData.SubBuffBaseMap[182][118205].Effect);
                JiangZiyaDiEffect.SetActive(true);
            }      
        }
    }
    /// <summary>
    /// 姜子牙攻击时出现剑
    /// </summary>
    public void JiangZiyaShowSword()
    {
        // bJiangZiyaSwordShowing blocks repeat calls during the 0.2 s appear effect, so the effect
        // is not stacked on every attack.
        if (!JiangZiyaSwordEffect.activeSelf && !bJiangZiyaSwordShowing)
        {
            bJiangZiyaSwordShowing = true;
            string effectName = "effect_SwordAppear_JiangZiya223";
            if (skinId == 225)
            {
                effectName = "effect_SwordAppear_JiangZiya225";
            }
            //播放出现效果
            GameObject obj = SingtonMgr.effectFactory.createEffect(effectName);
            // The appear effect is parented to rotateNode at the sword's local position, so it
            // turns with the hero.
            obj.transform.parent = rotateNode;
            obj.transform.localPosition = JiangZiyaSwordEffect.transform.localPosition;

            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.2f, () => {
                JiangZiyaSwordEffect.SetActive(true);
                bJiangZiyaSwordShowing = false;
            });     
        }
    }
    /// <summary>
    /// 姜子牙非攻击时
    /// </summary>
    public void JiangZiyaHideSword()
    {
        if (JiangZiyaSwordEffect.activeSelf)
        {
            // Hiding also clears the in-progress flag so the next attack can show the sword again.
            JiangZiyaSwordEffect.SetActive(false);
            bJiangZiyaSwordShowing = false;
        }
    }

    /// <summary>
    /// 姜子牙特性被动技能箭雨，每次都会执行单独创建一个飞剑
    /// </summary>
    public void JiangZiyaCreatePerSkillArrow(int posRandIndex,float degree)
    {
        // Skin 225 picks one of two arrow variants at random, because the integer Random.Range(1,
        // 3) returns 1 or 2.
        string effectName = "bullet_skillArrow_JiangZiya223";
        if (skinId == 225)
        {
            effectName = string.Format("bullet_skillArrow{0}_JiangZiya225", UnityEngine.Random.Range(1, 3));
        }
        GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
        ObjectController objCtrl   = SingtonMgr.objectFactory.createObject(effectObj, true);
        // The lifetime is 118107's Time, lengthened by 118111's Time while the Di flag is on.
        objCtrl.Time = BaseData.SubBuffBaseMap[181][118107].Time;
        if (bJiangZiyaDiPos)
        {
            objCtrl.Time += BaseData.SubBuffBaseMap[181][118111].Time;
        }


        //为特效构造碰撞体
        PhysicsBody arrowBody = PhysicsWorld.Instance.createBody();
        arrowBody.MGameObject = effectObj;
        arrowBody.EventDispter = objCtrl;

        //不受重力影响
        arrowBody.GravitySacel = 0;
        //非静态
        arrowBody.IsStatic = false;
        arrowBody.offsetX = 0.5f * FaceDir;

        ShapeInfo shapedata = new ShapeInfo();
        shapedata.type = ShapeType.Circle;
        shapedata.isTrigger = true;
        shapedata.radius = 0.15f;
        shapedata.categoryBit = Constant.PropBit;
        // Unlike the ice shapes, this mask also includes hit objects and skill objects, so the
        // arrow can meet enemy projectiles.
        shapedata.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        arrowBody.createShape(shapedata);
        objCtrl.MBody = arrowBody;

        Vector3 curPos = getRPosition();
        //计算发射点
        curPos.y += 1 + 0.01f*posRandIndex;
        curPos.x += UnityEngine.Random.Range(-20, 20) * 0.1f;

        //出现位置
        arrowBody.Pos = new Vector2(curPos.x, curPos.y);
        effectObj.transform.position = curPos;

        float val = Mathf.Deg2Rad * degree;
        effectObj.transform.rotation = Quaternion.Euler(0, 0, degree);
        // The arrow flies along the given degree at 118107's Effect / 100 units per second.
        objCtrl.setVelocity((float)BaseData.SubBuffBaseMap[181][118107].Effect / 100f * Mathf.Cos(val), (float)BaseData.SubBuffBaseMap[181][118107].Effect / 100f * Mathf.Sin(val));

        // Damage is fixed at spawn time: the base is 118104, and Tian adds 118105 against heroes
        // and 118113 against towers and ores. For example, Effect values 120 and 30 give 1.2 and
        // 1.5.
        float skillDamageCoff = (float)BaseData.SubBuffBaseMap[181][118104].Effect / 100f;
        float skillDamageForHero = skillDamageCoff;
        float skillDamageForTower = skillDamageCoff;
        if (bJiangZiyaTianPos)
        {
            skillDamageForHero += (float)BaseData.SubBuffBaseMap[181][118105].Effect / 100f;
            skillDamageForTower += (float)BaseData.SubBuffBaseMap[181][118113].Effect / 100f;
        }

        // Hitting a hero, tower or ore deals damage but does not end the arrow. Only an
        // enemy-owned HitObj sets its Time to 0.
        objCtrl.contactBeginFunc = (info) =>
        {
            PhysicsBody other = info.Body1.Id == arrowBody.Id ? info.Body2 : info.Body1;
            if (other.MGameObject == null)
            {
                return;
            }

            // The temporary attack controller is made for every contact, before the tag is known,
            // and destroyed at the end either way.
            GameObject obj2 = new GameObject();
            AttackController atkCtrl = obj2.AddComponent<AttackController>();
            atkCtrl.isSkill = true;
            atkCtrl.setOwner(this, false);

            if (other.MGameObject.CompareTag("Hero"))
            {
                HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                if (target.TeamId != TeamId)
                {
                    atkCtrl.DamageMult = skillDamageForHero;
                    target.getHurt(atkCtrl, 1);

                    // The Ren flag is read at the moment of contact, so a stun can apply even if
                    // the flag was set after the arrow was fired.
                    if (bJiangZiyaRenPos)
                    {
                        target.buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(new BuffParam(118106, 1, BaseData.SubBuffBaseMap[181][118106].Time), target, this));
                    }
                }
            }
            else if (other.MGameObject.CompareTag("Tower"))
            {
                Tower target = other.MGameObject.GetComponent<Tower>();
                if (target.TeamId != TeamId)
                {
                    atkCtrl.DamageMult = skillDamageForTower;
                    target.getHurt(atkCtrl);
                }
            }
            else if (other.MGameObject.CompareTag("Ore"))
            {
                Ore target = other.MGameObject.GetComponent<Ore>();
                if (target.TeamId != TeamId)
                {
                    atkCtrl.DamageMult = skillDamageForTower;
                    target.getHurt(atkCtrl, 1);
                }
            }
            else if (other.MGameObject.CompareTag("HitObj"))
            {
                ObjectController hitObjCtrl = other.MObjectController;
                if (hitObjCtrl != null && hitObjCtrl.Owner != null)
                {
                    if (hitObjCtrl.Owner.TeamId != TeamId)
                    {
                        //销毁攻击碰撞体
                        objCtrl.Time = 0;
                    }
                }
            }
            GameObject.Destroy(obj2);
        };
    }
    /// <summary>
    /// 兰陵王：发送火龙弹或者水龙弹
    /// </summary>
    /// <param name="index"></param>
    public void createLQSDoubleLongFly(int index)
    {
        // Index 1 chooses the fire variant and index 2 the water variant. Skins 144 and 168 have
        // their own effects, and every other skin uses the 139 effects.
        string effectName = "effect_huolong139";
        if (skinId == 144)
        {
            effectName = "effect_huolong144";
        }
        else if (skinId == 168)
        {
            effectName = "effect_huolong168";
        }
        if (index == 2)
        {
            effectName = "effect_shuilong139";
            if (skinId == 144)
            {
                effectName = "effect_shuilong144";
            }
            else if (skinId == 168)
            {
                effectName = "effect_shuilong168";
            }
        }
        //播放特效
        GameObject skillLongAppearObj = SingtonMgr.effectFactory.createEffect(effectName);
        // Only x and y scale are overwritten; z keeps the prefab's value.
        Vector3 effectScale = skillLongAppearObj.transform.localScale;
        effectScale.x = 4.5f;
        effectScale.y = 4f;
        skillLongAppearObj.transform.localScale = effectScale;
        Vector2 effectPos = getRPosition();
        // The two shots start at different heights: the fire one 0.1 above the hero and the water
        // one 0.5 below.
        if (index == 1)
        {
            effectPos.Set(effectPos.x, effectPos.y + 0.1f);
        }
        else if (index == 2)
        {
            effectPos.Set(effectPos.x, effectPos.y - 0.5f);
        }
        skillLongAppearObj.transform.position = effectPos;

        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(skillLongAppearObj, true);
        // Both the lifetime and the flight speed come from 112807.
        atkObjCtrl.Time = BaseData.SubBuffBaseMap[128][112807].Time;
        atkObjCtrl.Owner = this;

        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = skillLongAppearObj;
        atkBody.EventDispter = atkObjCtrl;
        atkBody.GravitySacel = 0;
        atkBody.IsStatic = false;
        atkBody.Pos = skillLongAppearObj.transform.position;

        ShapeInfo attackShape = new ShapeInfo();
        attackShape.type = ShapeType.Circle;
        attackShape.isTrigger = true;
        attackShape.radius = 0.6f;
        attackShape.categoryBit = Constant.BulletBit;
        attackShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(attackShape);

        atkObjCtrl.MBody = atkBody;

        //角度转弧度
        float rad = Mathf.Deg2Rad * AttackDeg;
        skillLongAppearObj.transform.rotation = Quaternion.Euler(0, 0, AttackDeg);
        atkObjCtrl.setVelocity((float)BaseData.SubBuffBaseMap[128][112807].Effect / 100f * Mathf.Cos(rad), (float)BaseData.SubBuffBaseMap[128][112807].Effect / 100f * Mathf.Sin(rad));

        // flipY is set whenever FaceDir is not 1. The same sprite is also rotated by AttackDeg.
        if (FaceDir == 1)
        {
            skillLongAppearObj.GetComponent<SpriteRenderer>().flipY = false;
        }
        else
        {
            skillLongAppearObj.GetComponent<SpriteRenderer>().flipY = true;
        }

        atkObjCtrl.contactBeginFunc = (info) =>
        {
            PhysicsBody other = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            // The Unity bool test on a GameObject is false for null and for destroyed objects
            // alike.
            if (other.MGameObject)
            {
                GameObject obj2 = new GameObject();
                AttackController atkObjCtrl2 = obj2.AddComponent<AttackController>();
                atkObjCtrl2.setOwner(this, false);
                atkObjCtrl2.isSkill = true;
                // This is flat RealDamage rather than a multiplier. For example,
                // LQSRecoveryBloodNum 200 with 112703 Effect 50 gives 100, and
                // LQSSuckSkillDamageNum 80 with 112704 Effect 25 gives 20, for 120 in total.
                atkObjCtrl2.RealDamage = LQSRecoveryBloodNum * (float)BaseData.SubBuffBaseMap[127][112703].Effect/100f + LQSSuckSkillDamageNum * (float)BaseData.SubBuffBaseMap[127][112704].Effect/100f;
                if (other.MGameObject.CompareTag("Hero"))
                {
                    HeroBase target = other.MGameObject.GetComponent<HeroBase>();
                    //是否敌方英雄（飞行物与地方英雄碰撞）
                    if (TeamId != target.TeamId)
                    {
                        target.getHurt(atkObjCtrl2, 1);
                    }
                }
                else if (other.MGameObject.CompareTag("Tower"))
                {
                    Tower target = other.MGameObject.GetComponent<Tower>();
                    if (target != null)
                    {
                        if (target.TeamId != TeamId)
                        {
                            target.getHurt(atkObjCtrl2);
                        }
                    }
                }
                else if (other.MGameObject.CompareTag("Ore"))
                {
                    Ore target = other.MGameObject.GetComponent<Ore>();
                    if (target != null)
                    {
                        if (target.TeamId != TeamId)
                        {
                            target.getHurt(atkObjCtrl2, 1);
                        }
                    }
                }
                else if (other.MGameObject.CompareTag("HitObj"))
                {
                    ObjectController objCtrl = other.MObjectController;
                    if (objCtrl != null && objCtrl.Owner != null)
                    {
                        if (objCtrl.Owner.TeamId != TeamId)
                        {
                            //直接销毁原火龙弹
                            atkObjCtrl.Time = 0;
                        }
                    }
                }
                GameObject.Destroy(obj2);
            }
        };
        // When the flight ends, the return shot is created with the same index from the body's
        // last position, so fire returns as fire and water as water.
        atkObjCtrl.endFunc = () =>
        {
            //创建火龙弹
            createLQSDoubleLongFlyBack(index, atkObjCtrl.MBody.Pos,0);
        };
    }
}
