/*
 * Carries out the eleven medal-triggered skills a hero can cast, picked by id in createSkill. Each
 * createJubeiSkill method acts on the caster at once: it plays an animation or sound, or spawns
 * effects through the shared factories. Area skills also build a trigger body in PhysicsWorld,
 * tied to an ObjectController with a Time value, whose contact callbacks add or end buffs on
 * heroes. Other skills change towers or capture points by distance from the caster, or freeze and
 * hide the caster until a controller's endFunc restores it. After the skill, createSkill reports
 * the cast and calls tryUseMedalSkill.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class SkillJubeiFactory
{
    /// <summary>
    /// Maps ids 1000 through 1010 to skills 1 through 11, so id 1004 runs createJubeiSkill5. An id
    /// outside that range creates nothing, yet the report and the tryUseMedalSkill(1, null) call
    /// below still run on every call.
    /// </summary>
    public static void createSkill(HeroController hc_, int id)
    {
        switch (id)
        {
            case 1000:
                createJubeiSkill1(hc_);
                break;
            case 1001:
                createJubeiSkill2(hc_);
                break;
            case 1002:
                createJubeiSkill3(hc_);
                break;
            case 1003:
                createJubeiSkill4(hc_);
                break;
            case 1004:
                createJubeiSkill5(hc_);
                break;
            case 1005:
                createJubeiSkill6(hc_);
                break;
            case 1006:
                createJubeiSkill7(hc_);
                break;
            case 1007:
                createJubeiSkill8(hc_);
                break;
            case 1008:
                createJubeiSkill9(hc_);
                break;
            case 1009:
                createJubeiSkill10(hc_);
                break;
            case 1010:
                createJubeiSkill11(hc_);
                break;
            default:break;    
        }

        SingtonMgr.gameManager.battleReport.addReport(hc_.Uid, "JuBeiSkill :" + id);//上报技能释放
        hc_.skillManager.tryUseMedalSkill(1, null);
    }

    //大剑
    public static void createJubeiSkill1(HeroController hc_)
    {
        // No damage is dealt here; it plays the attack animation once, sets daoDelayTime to 0.25
        // on the hero and plays a sound heard by distance.
        hc_.SetAnimation(hc_.animas["attackAni"], false, 1);
        hc_.daoDelayTime = 0.25f;
        AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("attack_jd"));

    }

    //长剑
    public static void createJubeiSkill2(HeroController hc_)
    {
        // Same pattern as skill 1, with the sldAni animation and an sldDelayTime of 0.2.
        hc_.SetAnimation(hc_.animas["sldAni"], false, 1);
        hc_.sldDelayTime = 0.2f;
        AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("attack_sl"));
    }

    //雷电爆弹
    public static void createJubeiSkill3(HeroController hc_)
    {
        GameObject Obj = SingtonMgr.bulletFactory.createSld("dilei");
        Obj.transform.position = hc_.getRPosition();
        DileiController dlc = Obj.GetComponent<DileiController>();
        dlc.setOwner(hc_);
        // Alpha 0 hides the bomb on clients whose MyTeamId differs from the caster's team, and
        // alpha 1 shows it to the caster's own team. Both branches set alpha explicitly.
        if (hc_.TeamId != SingtonMgr.gameManager.MyTeamId)
        {
            Color alpha = dlc.sprite.color;
            alpha.a = 0;
            dlc.sprite.color = alpha;
        }
        else
        {
            Color alpha = dlc.sprite.color;
            alpha.a = 1;
            dlc.sprite.color = alpha;
        }


        // Throws the bomb forward and up: a hero with FaceDir -1 gives a velocity of (-5, 3), and
        // FaceDir 1 gives (5, 3).
        dlc.setVelocity(5 * hc_.FaceDir, 3);
        AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("attack_dl"));
    }

    //药师能源盾
    public static void createJubeiSkill4(HeroController hc_)
    {
        // The shield visual is found by name under rotateNode and created only when absent. The
        // name set below is what lets this Find succeed on later casts, so repeat casts keep a
        // single visual.
        if (null == hc_.rotateNode.Find("effect_dun"))
        {
            GameObject obj = SingtonMgr.effectFactory.createEffect("effect_dun");
            obj.transform.parent = hc_.rotateNode;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            Vector3 sca = obj.transform.localScale;
            sca.x = 3;
            sca.y = 3;
            obj.transform.localScale = sca;
            obj.name = "effect_dun";
        }

        // Assigns rather than adds, so a recast resets the shield to 2000 instead of stacking.
        hc_.attrManager.NengYuanDunHp = 2000;

        //拥有不死效果
        hc_.preEndAllKzBuff = true;
        hc_.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlBuff(new BuffParam(10059, 1, 1000, 0),hc_, hc_));
        AudioUtil.PlayAudioByDis(hc_, View.ui.getAudioClip("attack_d"));
        // Marks the hero's BPLL time bombs as voided and zeroes each one's Time in the loop. With
        // an empty list only the flag changes.
        hc_.bBPLLTimeBombBeVoid = true;

        for (int i = 0; i < hc_.BPLLTimeBombArr.Count; i++)
        {
            hc_.BPLLTimeBombArr[i].Time = 0;
        }
    }


    //贾诩连弩
    public static void createJubeiSkill5(HeroController hc_)
    {
        // The visual sits 1 unit ahead of the caster on its facing side, so a hero at x 10 with
        // FaceDir -1 gets it at x 9.
        GameObject sdObj = SingtonMgr.effectFactory.createEffect("effect_jtlcl2");

        Vector3 centerPos = hc_.getRPosition();
        centerPos.x += hc_.FaceDir * 1f;
        sdObj.transform.position = centerPos;
        Vector3 scale = sdObj.transform.localScale;
        scale.x = 2;
        scale.y = 2;
        sdObj.transform.localScale = scale;
        sdObj.name = "effect_jtlcl2";

        // A bare GameObject carries the hit sensor, separate from the visual. Its ObjectController
        // gets a Time of 0.2, a much shorter value than the area skills below.
        GameObject gobj = new GameObject();
        ObjectController objDisper = SingtonMgr.objectFactory.createObject(gobj);
        objDisper.Time = 0.2f;
        PhysicsBody mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gobj;

        mBody.EventDispter = objDisper;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        // The sensor center is 0.2 below the visual's center. As a 3.2 by 0.8 trigger rect masked
        // to HeroBit, it spans 1.6 to either side of centerPos.x.
        mBody.Pos = new Vector2(centerPos.x, centerPos.y - 0.2f);

        ShapeInfo sd_shapeInfo = new ShapeInfo();
        sd_shapeInfo.type = ShapeType.Rect;
        sd_shapeInfo.isTrigger = true;
        sd_shapeInfo.width = 3.2f;
        sd_shapeInfo.height = 0.8f;
        sd_shapeInfo.categoryBit = Constant.SensorBit;
        sd_shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(sd_shapeInfo);

        objDisper.MBody = mBody;
        // Either body of a contact may be the sensor, so the other one is picked by comparing Ids.
        // The same pattern repeats in every callback below.
        objDisper.contactBeginFunc = delegate (ConcactInfo info)
        {
            PhysicsBody temp;
            if (info.Body1.Id == mBody.Id)
            {
                temp = info.Body2;
            }
            else
            {
                temp = info.Body1;
            }
            

            if (null == temp.MGameObject)
            {
                return;
            }
            if (temp.MGameObject.CompareTag("Hero"))
            {
                HeroBase hc_sd = temp.MGameObject.GetComponent<HeroBase>();
                // Allies other than the caster are skipped. The caster passes this check, so it
                // gets the 10020 buff too, but not the damage below.
                if (hc_sd.TeamId == hc_.TeamId && hc_sd.Uid != hc_.Uid)
                {
                    return;
                }
                // The direction value is -1 when the hero is left of the sensor center and 1
                // otherwise. A hero at x 4 against a center at x 5 gets -1.
                hc_sd.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10020, (hc_sd.MBody.Pos.x < mBody.Pos.x ? -1 : 1), 0.15f), hc_sd));

                // Damage reaches enemies only. A new AttackController of type TuiSan, owned by the
                // caster with PerDamage 0.2, carries the hit.
                if(hc_sd.TeamId != hc_.TeamId)
                {
                    GameObject obj = new GameObject();
                    AttackController ac = obj.AddComponent<AttackController>();
                    ac.AttackType = EAttackType.TuiSan;
                    ac.setOwner(hc_);
                    ac.PerDamage = 0.2f;
                    // While the caster has buff 30006, PerDamage is scaled by a table Effect read
                    // as a percent: an Effect of 150 turns 0.2 into 0.3.
                    if (hc_.buffManager.getBuffEffect(30006) > 0)
                    {
                        ac.PerDamage = ac.PerDamage * (float)BaseData.SubBuffBaseMap[Convert.ToByte(112)][111203].Effect / 100;
                    }
                    hc_sd.getHurt(ac, 1);
                }
            }
        };
    }

    //刘禅护盾
    public static void createJubeiSkill6(HeroController hc_)
    {
        // Here the visual itself carries the body, through createObject(obj, true), with a Time of
        // 3. The circle trigger has radius 3.2 and is centered on the caster.
        GameObject obj = SingtonMgr.effectFactory.createEffect("effect_skqy");
        Vector3 pos = hc_.getRPosition();
        obj.transform.position = pos;
        Vector3 scale = obj.transform.localScale;
        scale.x = 3;
        scale.y = 3;
        obj.transform.localScale = scale;
        obj.name = "effect_skqy";

        ObjectController controller = SingtonMgr.objectFactory.createObject(obj, true);
        controller.Time = 3;
        PhysicsBody mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = obj;
        mBody.EventDispter = controller;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(pos.x, pos.y);
        ShapeInfo sd_shapeInfo = new ShapeInfo();
        sd_shapeInfo.type = ShapeType.Circle;
        sd_shapeInfo.isTrigger = true;
        sd_shapeInfo.radius = 3.2f;
        sd_shapeInfo.categoryBit = Constant.SensorBit;
        sd_shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(sd_shapeInfo);
        controller.MBody = mBody;

        // Heroes on the caster's team, the caster included, get buff 30001 with values 1 and 3 on
        // entering. Enemies are ignored.
        controller.contactBeginFunc = delegate (ConcactInfo info)
        {
            PhysicsBody temp;
            if (info.Body1.Id == mBody.Id)
            {
                temp = info.Body2;
            }
            else
            {
                temp = info.Body1;
            }
            HeroBase obj_hero = temp.MGameObject.GetComponent<HeroBase>();
            if (temp.MGameObject.CompareTag("Hero") && obj_hero.TeamId == hc_.TeamId)
            {
                obj_hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(30001, 1, 3), obj_hero));
            }
        };

        // Leaving the circle ends buff 30001 on any ally, so the buff is tied to staying inside.
        controller.contactEndFunc = delegate (ConcactInfo info)
        {
            PhysicsBody temp;
            if (info.Body1.Id == mBody.Id)
            {
                temp = info.Body2;
            }
            else
            {
                temp = info.Body1;
            }
            HeroBase obj_hero = temp.MGameObject.GetComponent<HeroBase>();
            if (temp.MGameObject.CompareTag("Hero") && obj_hero.TeamId == hc_.TeamId)
            {
                obj_hero.buffManager.endBuffByType(30001);
            }
        };
    }

    //公孙瓒铁蒺藜
    public static void createJubeiSkill7(HeroController hc_)
    {
        GameObject obj = SingtonMgr.effectFactory.createEffect("effect_liuguan1");
        Vector3 pos = hc_.getRPosition();
        obj.transform.position = pos;
        // pos is lowered after the visual is placed, so only the trigger body sits 0.5 below the
        // effect.
        pos.y = pos.y - 0.5f;
        Vector3 scale = obj.transform.localScale;
        scale.x = 3;
        scale.y = 3;
        obj.transform.localScale = scale;
        obj.name = "effect_liuguan1";
        ObjectController controller = SingtonMgr.objectFactory.createObject(obj, true);

        // A Time of 6 matches the 6 passed to both buffs below.
        controller.Time = 6;
        PhysicsBody mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = obj;
        mBody.EventDispter = controller;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(pos.x, pos.y);
        ShapeInfo sd_shapeInfo = new ShapeInfo();
        sd_shapeInfo.type = ShapeType.Rect;
        sd_shapeInfo.isTrigger = true;
        // The rect is 6 wide and 0.5 tall, reaching 3 to either side of the caster's x.
        sd_shapeInfo.width = 6f;
        sd_shapeInfo.height = 0.5f;
        sd_shapeInfo.categoryBit = Constant.SensorBit;
        sd_shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(sd_shapeInfo);
        controller.MBody = mBody;

        controller.contactBeginFunc = delegate (ConcactInfo info)
        {
            PhysicsBody temp;
            if (info.Body1.Id == mBody.Id)
            {
                temp = info.Body2;
            }
            else
            {
                temp = info.Body1;
            }

            if (temp.MGameObject.CompareTag("Hero"))
            {
                HeroBase obj_hero = temp.MGameObject.GetComponent<HeroBase>();
                // Allies get 10006 and enemies get 10008, each with 50 and 6; the caster falls in
                // the ally branch.
                if (obj_hero.TeamId == hc_.TeamId)
                {
                    obj_hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10006, 50, 6), obj_hero, hc_));
                }
                else
                {
                    obj_hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 50, 6), obj_hero, hc_));
                }
                if (obj_hero.Moving)
                {
                    obj_hero.setMoving(true, 0);//重算一个速度
                }
            }

        };

        // Exit mirrors entry: the same team test picks which buff type to end, and moving heroes
        // get their speed recomputed again.
        controller.contactEndFunc = delegate (ConcactInfo info)
        {
            PhysicsBody temp;
            if (info.Body1.Id == mBody.Id)
            {
                temp = info.Body2;
            }
            else
            {
                temp = info.Body1;
            }

            if (temp.MGameObject.CompareTag("Hero"))
            {
                HeroBase obj_hero = temp.MGameObject.GetComponent<HeroBase>();
                if (obj_hero.TeamId == hc_.TeamId)
                {
                    obj_hero.buffManager.endBuffByType(10006);
                }
                else
                {
                    obj_hero.buffManager.endBuffByType(10008);
                }
                if (obj_hero.Moving)
                {
                    obj_hero.setMoving(true, 0);//重算一个速度
                }
            }
        };
    }


    //黄忠月光箭
    public static void createJubeiSkill8(HeroController hc_)
    {

        // The effect is controlled with a Time of 4, and its sprite is hidden on clients not on
        // the caster's team.
        GameObject obj = SingtonMgr.effectFactory.createEffect("junbei_ld");
        Vector3 pos = hc_.getRPosition();
        obj.transform.position = pos;
        obj.name = "junbei_ld";

        ObjectController controller = SingtonMgr.objectFactory.createObject(obj,true);
        controller.Time = 4;

        if (hc_.TeamId != SingtonMgr.gameManager.MyTeamId)
        {
            Color alpha = obj.GetComponent<SpriteRenderer>().color;
            alpha.a = 0;
            obj.GetComponent<SpriteRenderer>().color = alpha;
        }
        else
        {
            Color alpha = obj.GetComponent<SpriteRenderer>().color;
            alpha.a = 1;
            obj.GetComponent<SpriteRenderer>().color = alpha;
            // Only when the caster's team equals MyTeamId do all heroes from getAllBadHeroArr get
            // buff 1100701, with 1, 10 and the caster as source. On other clients no buff is added
            // here.
            List<HeroBase> arr = SingtonMgr.gameManager.getAllBadHeroArr(hc_);
            for(int i = 0; i < arr.Count; i++)
            {
                arr[i].buffManager.addBuff(CommonSkillFactory.createCommonShowViewMinimapBuff(new BuffParam(1100701,1,10),arr[i], hc_));
            }
        }
        // Turns the effect 1.5 degrees about its own center on each update. The step is fixed and
        // ignores deltime.
        controller.updateFunc = delegate(float deltime){
            obj.transform.RotateAround(obj.transform.position, Vector3.forward, -1.5f);
        };


    }
    //司马懿免战铁
    public static void createJubeiSkill9(HeroController hc_)
    {
        // Makes three passes over towers within 8 units of the caster: enemy, own, then key 3.
        // Distance is plain 2D Euclidean, so a tower 6 right and 5 up (about 7.81) counts, while
        // one 6 right and 6 up (about 8.49) does not.
        Vector3 heroPos = hc_.getRPosition();
        
        Map gamemap = SingtonMgr.gameManager.GameMap;
        if (null != gamemap)
        {
            // The enemy team key is 2 when the caster is on team 1, and 1 for any other team id.
            if (gamemap.towerDic[hc_.TeamId==1?2:1].Count != 0)
            {
                foreach (Tower enemyTower in gamemap.towerDic[hc_.TeamId==1?2:1].Values)
                {
                    if (enemyTower.Alive)
                    {
                        Vector3 towerPos = enemyTower.getRPosition();
                        float distance =
                            Mathf.Sqrt(Mathf.Pow(towerPos.x - heroPos.x, 2) + Mathf.Pow(towerPos.y - heroPos.y, 2));
                        if (distance < 8)
                        {
                            // The debuff visual is added only if the tower has none, so repeat
                            // casts do not stack it.
                            Transform t = enemyTower.transform.Find("effect_gcs2");

                            if (null == t)
                            {
                                GameObject obj = SingtonMgr.effectFactory.createEffect("effect_gcs2");
                                obj.transform.parent = enemyTower.transform;
                                obj.transform.localPosition = new Vector3(0, 0, 0);
                                obj.name = "effect_gcs2";
                            }

                            // These values are set, not added, so each cast resets the tower to 5
                            // and 0.5. Buff 118004's Effect is added as a fraction, so an Effect
                            // of 10 gives 0.6.
                            enemyTower.attackDownTime = 5;
                            enemyTower.attackDownPer = 0.5f;
                            BuffBase bufff = hc_.buffManager.getBeBuffBase(118004);
                            if (null != bufff)
                            {
                                enemyTower.attackDownPer = enemyTower.attackDownPer + (float)bufff.Effect/100;
                            }
                        }
                    }
                }
            }

            if (gamemap.towerDic[hc_.TeamId].Count != 0)
            {
                foreach (Tower myTower in gamemap.towerDic[hc_.TeamId].Values)
                {
                    if (myTower.Alive)
                    {
                        Vector3 towerPos = myTower.getRPosition();
                        float distance =
                            Mathf.Sqrt(Mathf.Pow(towerPos.x - heroPos.x, 2) + Mathf.Pow(towerPos.y - heroPos.y, 2));
                        if (distance < 8)
                        {
                            // Unlike the enemy branch, there is no Find check, so a new
                            // effect_gcs1 child is attached on every cast.
                            GameObject obj = SingtonMgr.effectFactory.createEffect("effect_gcs1");
                            obj.transform.parent = myTower.transform;
                            obj.transform.localPosition = new Vector3(0, 0, 0);
                            obj.name = "effect_gcs1";

                            // Here the 118004 Effect adds whole points to 15, so an Effect of 10
                            // passes 25 to addHpPer.
                            ObscuredFloat per = 15f;
                            BuffBase bufff = hc_.buffManager.getBeBuffBase(118004);
                            if (null != bufff)
                            {
                                per = per + (float)bufff.Effect;
                            }

                            myTower.towerAttr.addHpPer(per);//根据技能表，塔增加15%的血量
                        }
                    }
                }
            }

            if (gamemap.towerDic[3].Count != 0)
            {
                foreach (Tower neutralTower in gamemap.towerDic[3].Values)
                {
                    if (neutralTower.Alive)
                    {
                        Vector3 towerPos = neutralTower.getRPosition();
                        float distance =
                            Mathf.Sqrt(Mathf.Pow(towerPos.x - heroPos.x, 2) + Mathf.Pow(towerPos.y - heroPos.y, 2));
                        if (distance < 8)
                        {

                            GameObject obj = SingtonMgr.effectFactory.createEffect("effect_gcs3");
                            obj.transform.parent = neutralTower.transform;
                            obj.transform.localPosition = new Vector3(0, 0, 0);
                            obj.name = "effect_gcs3";

                            // A throwaway AttackController carries a PerDamageTower of 0.2 plus
                            // the 118004 Effect divided by 100, which is 0.3 for an Effect of 10.
                            // Its object is destroyed right after getHurt, and Unity carries out
                            // that destroy at the end of the frame.
                            GameObject atbj = new GameObject();
                            AttackController ac = atbj.AddComponent<AttackController>();

                            ac.setOwner(hc_);
                            ac.PerDamageTower = 0.2f;
                            BuffBase bufff = hc_.buffManager.getBeBuffBase(118004);
                            if (null != bufff)
                            {
                                ac.PerDamageTower = ac.PerDamageTower + (float)bufff.Effect/100;
                            }
                            //造成20%中立塔20%的伤害
                            neutralTower.getHurt(ac);
                            GameObject.Destroy(atbj);
                        }
                    }
                }
            }
        }
    }

    //马超攻装塔
    public static void createJubeiSkill10(HeroController hc_)
    {
        // Every capture point not owned by the caster's team and within 6 units changes owner to
        // that team and uid. Owned points are skipped before the distance test. MBody.Pos is a
        // Vector2, widened here with z 0.
        Vector3 heroPos = hc_.getRPosition();

        Map gamemap = SingtonMgr.gameManager.GameMap;
        if (null != gamemap)
        {
            for (int i = 0; i < gamemap.judianList.Count; i++)
            {
                Judian judian = gamemap.judianList[i];
                if(judian.OwnerTeamId != hc_.TeamId)
                {
                    Vector3 judianPos = judian.MBody.Pos;
                    float distance =
                        Mathf.Sqrt(Mathf.Pow(judianPos.x - heroPos.x, 2) + Mathf.Pow(judianPos.y - heroPos.y, 2));
                    if (distance < 6)
                    {
                        judian.changeBelong(hc_.TeamId, hc_.Uid);
                    }
                }
            }
        }
    }

    //玄猫武能气
    public static void createJubeiSkill11(HeroController hc_)
    {
        // The effect is placed at the hero's local position raised by 0.2. Its controller, with a
        // Time of 2, holds the endFunc that undoes the state set below.
        GameObject obj = SingtonMgr.effectFactory.createEffect("effect_jinshen");
        obj.transform.localPosition = new Vector3(hc_.transform.localPosition.x, hc_.transform.localPosition.y + 0.2f, hc_.transform.localPosition.z);

        ObjectController controller = SingtonMgr.objectFactory.createObject(obj, true);
        controller.Time = 2;

        hc_.skillManager.subFlashCDPer(0.5f);
        // Two buffs with id 10052 are added, each with 1 and 2. One comes from SkillFactory with
        // no source; the other is a void-control-and-damage buff with the caster on both sides.
        hc_.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10052,1,2), null));
        hc_.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(10052, 1, 2),hc_,hc_));
        // Freezes the hero in place: Stop is set, velocity is zeroed, movement stops and gravity
        // scale is 0, so the hero neither walks nor falls while hidden.
        hc_.Stop = true;
        hc_.setVelocity(new Vector2(0, 0));
        hc_.setMoving(false, 0);
        hc_.setGravitySacel(0);
        // Skeleton alpha 0, together with alpha 0 on every child SpriteRenderer below, makes the
        // hero invisible alongside TotalHide.
        hc_.skeletonAnimation.skeleton.A = 0;
        //设置本体透明度
        SpriteRenderer[] spriteRendererArr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer s in spriteRendererArr)
        {
            Color col = s.color;
            col.a = 0;
            s.color = col;
        }

        hc_.TotalHide = true;
        hc_.bUnderHeJinTi = true;
        // Buffs 115610 and 79 are ended at once, and endFunc does not add them back.
        hc_.buffManager.endBuffByType(115610);
        hc_.buffManager.endBuffByType(79);

        // Undoes the freeze and the hiding. It sets gravity scale and alpha to a fixed 1, not to
        // the values held before the cast, and it does not call setMoving.
        controller.endFunc = delegate ()
        {
            hc_.bUnderHeJinTi = false;
            hc_.Stop = false;
            hc_.setGravitySacel(1);
            hc_.skeletonAnimation.skeleton.A = 1;

            // Children are fetched again here, so sprites added under rotateNode during the hidden
            // period are shown too.
            SpriteRenderer[] spriteRendererArrEnd = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer s in spriteRendererArrEnd)
            {
                Color col = s.color;
                col.a = 1;
                s.color = col;
            }

            hc_.TotalHide = false;
        };

    }
}
