/*
 * Builds a two-stage skill plus a passive. The dispatcher reads the hero's UseSkillStep. At 0 it
 * fires a five-way spread (stage 1). Otherwise it ends stage 1 and, if ZhaoYunHeroTarget is alive,
 * dashes at that target with a damaging hitbox (stage 2). The stages share state on the hero:
 * ZhaoYunHeroTarget, which stage 1 clears and stage 2 reads and clears, and UseSkillStep, which
 * both stages reset to 0 when they end.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//赵云技能
class ZhaoYunSkillFactory
{
    public ZhaoYunSkillFactory(){}
    public static BuffBase createZhaoYunSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        if (toHero.UseSkillStep == 0)
        {
            return createZhaoYunSkillBuff1(param, toHero, fromHero);
        }
        else
        {
            //兼容动画播放时间过长问题
            toHero.getBuffManager().endBuffByType(115600);
            //兼容跳跃时造成的问题
            if (toHero.ZhaoYunHeroTarget && toHero.ZhaoYunHeroTarget.Alive)
            {
                // When the step is non-zero but there is no live target, the method returns null
                // and no buff is made.
                return createZhaoYunSkillBuff2(param, toHero, fromHero);
            }
        }
        return null;
    }

    public static BuffBase createZhaoYunSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 115600;
        // Lasts 3.2 s. startFunc runs after the 0.2 s delay and switches to the second shot
        // animation.
        tmpBuff.Time = 3.2f;
        tmpBuff.DelayTime = 0.2f;


        HeroController tmpToHero = toHero as HeroController;

        if (tmpToHero)
        {
            tmpToHero.ZhaoYunHeroTarget = null;
        }

        // Five projectiles fan out at 40, 20, 0, -20 and -40 degrees.
        List<float> degreeArr = new List<float>();
        degreeArr.Add(40);
        degreeArr.Add(20);
        degreeArr.Add(0);
        degreeArr.Add(-20);
        degreeArr.Add(-40);

        if (tmpToHero)
        {
            for (int i = 0; i < degreeArr.Count; i++)
            {
                tmpToHero.createZhaoYunHeroSkill(degreeArr[i]);
            }
            // createZhaoYunBack is called once with false at creation and once with true in
            // startFunc after the delay.
            tmpToHero.createZhaoYunBack(false);
        }
        toHero.SetAnimation("rifleshoot2_1_1", false, 1);
        AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[67][2]));
        tmpBuff.startFunc = () =>
        {
            toHero.SetAnimation("rifleshoot2_1_2", false, 1);
            if (tmpToHero)
            {
                tmpToHero.createZhaoYunBack(true);
            }
            return true;
        };
        tmpBuff.endFunc = () =>
        {
            // When a target was set while stage 1 was running, skill 1's timer is reset through
            // resetSkillTime so stage 2 can be used.
            if (tmpToHero && tmpToHero.ZhaoYunHeroTarget)
            {
                toHero.getSkillManager().resetSkillTime(true, 1);
            }
            toHero.UseSkillStep = 0;
            return true;
        };


        return tmpBuff;
    }

    public static BuffBase createZhaoYunSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 115610;
        tmpBuff.Time = 3f;
        tmpBuff.EffectTime = 0.01f;
        HeroController tmpToHero = toHero as HeroController;
        toHero.SetAnimation("rifleshoot2_2", true, 1);
        bool bArrive = false;
        // With no live target, targetPos stays the hero's own position. The first effect tick then
        // measures a distance of 0 and finishes the dash at once.
        Vector2 targetPos = toHero.getRPosition();
        float targetDegree = 0;
        if (tmpToHero && tmpToHero.ZhaoYunHeroTarget && tmpToHero.ZhaoYunHeroTarget.Alive)
        {
            targetPos = tmpToHero.ZhaoYunHeroTarget.getRPosition();

            //是否转身
            targetDegree = tmpToHero.calDegWithOtherHero(tmpToHero.ZhaoYunHeroTarget);
            tmpToHero.createZhaoYunBeforeSprintAtk();
            Vector3 scale = toHero.rotateNode.transform.localScale;
            Vector2 toTarget = targetPos - toHero.getRPosition();

            // The node is mirrored only when the target lies on the side opposite FaceDir. For
            // example, a target to the right (positive dx) while FaceDir is -1 flips scale.x.
            if ((targetPos.x - toHero.getRPositionX() > 0 && toHero.FaceDir == -1) || (targetPos.x - toHero.getRPositionX() < 0 && toHero.FaceDir == 1))
            {
                scale.x = -1*scale.x;
                toHero.rotateNode.transform.localScale = scale;
            }
            // The angle is taken in the node's mirrored frame, so the sprite points at the target
            // whichever way it faces.
            toHero.rotateNode.transform.localRotation = Quaternion.Euler(0, 0, Mathf.Atan2(toTarget.y * scale.x, toTarget.x * scale.x) * Mathf.Rad2Deg);
        }

        GameObject tmpObj = new GameObject();
        ObjectController objCtrl = SingtonMgr.objectFactory.createObject(tmpObj);
        // The hitbox lasts as long as the buff. It is cut short by setting objCtrl.Time to 0 on
        // arrival or when the buff ends.
        objCtrl.Time = tmpBuff.Time;
        PhysicsBody pb = PhysicsWorld.Instance.createBody();
        //物体物理属性
        pb.MGameObject = tmpObj;
        pb.EventDispter = objCtrl;
        pb.GravitySacel = 0;
        pb.IsStatic = false;
        pb.Pos = toHero.MBody.Pos;

        //构造形状
        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Rect;
        info.isTrigger = true;
        // The hitbox is a trigger 1.5 times the hero's body width and height, colliding only with
        // heroes.
        info.width = 1.5f * toHero.bodyW;
        info.height = 1.5f * toHero.bodyH;
        info.categoryBit = Constant.BulletBit;
        info.maskBit = Constant.HeroBit;
        //构造物体事件对象
        pb.createShape(info);
        objCtrl.MBody = pb;

        // Each update moves the hitbox onto the hero's body so it travels with the dash.
        objCtrl.updateFunc = (deltime) =>
        {
            //box更新位置
             pb.Pos = toHero.MBody.Pos;
        };

        objCtrl.contactBeginFunc = (info1) =>
        {
            PhysicsBody other = info1.Body1.Id == pb.Id ? info1.Body2 : info1.Body1;

            if (other.MGameObject == null)
            {
                return;
            }

            GameObject obj = new GameObject();
            AttackController att = obj.AddComponent<AttackController>();
            att.isSkill = true;
            // The configured Effect is read as a percentage, so a value of 150 gives a 1.5 damage
            // multiplier.
            att.DamageMult = (float)BaseData.SubBuffBaseMap[156][115604].Effect / 100.0f;
            att.setOwner(toHero);

            if (other.MGameObject.CompareTag("Hero"))
            {
                HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();

                // Heroes are compared with toHero's team, while towers and ores are compared with
                // fromHero's team.
                if (otherHero.TeamId != toHero.TeamId)
                {

                    otherHero.getHurt(att,1);
                }
            }
            else if (other.MGameObject.CompareTag("Tower"))
            {
                Tower tower = other.MGameObject.GetComponent<Tower>();
                if (tower != null && tower.TeamId != fromHero.TeamId)
                {
                    tower.getHurt(att);
                }
            }
            else if (other.MGameObject.CompareTag("Ore"))
            {
                Ore ore = other.MGameObject.GetComponent<Ore>();

                if (ore != null && ore.TeamId != fromHero.TeamId)
                {
                    ore.getHurt(att,1);
                }
            }


            GameObject.Destroy(obj);
        };

        AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[67][3]));
        tmpBuff.effectFunc = () =>
        {
            if (!bArrive)
            {
                Vector2 pos = toHero.getRPosition();
                float dis = Mathf.Sqrt((pos.x - targetPos.x) * (pos.x - targetPos.x) + (pos.y - targetPos.y) * (pos.y - targetPos.y));
                // The dash continues while the hero is more than 1 unit from the target's position
                // at the time the buff was made. The target's later movement is not tracked.
                if (dis > 1)
                {
                    float deg = targetDegree * Mathf.PI / 180;
                    // Speed is 25 along targetDegree, plus 1 upward. At 0 degrees this gives (25,
                    // 1); at 90 degrees it gives roughly (0, 26).
                    toHero.setVelocity(new Vector2(25.0f * Mathf.Cos(deg), 25.0f * Mathf.Sin(deg) + 1f));
                }
                else
                {
                    bArrive = true;
                    if (tmpToHero)
                    {
                        tmpToHero.createZhaoYunAfterSprintAtk();
                    }
                    objCtrl.Time = 0;
                }
            }
            return true;
        };
        tmpBuff.endFunc = () =>
        {
            // If the buff times out before arrival, the after-attack still runs once and the
            // hitbox is ended here.
            if (!bArrive)
            {
                if (tmpToHero)
                {
                    tmpToHero.createZhaoYunAfterSprintAtk();
                }
                objCtrl.Time = 0;
            }
            if (tmpToHero)
            {
                tmpToHero.ZhaoYunHeroTarget = null;
                tmpToHero.UseSkillStep = 0;
            }
            return true;
        };


        return tmpBuff;
    }

    //被动技能
    public static BuffBase createZhaoYunBeSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase temp = new BuffBase();
        temp.Type = 115701;
        temp.Effect = 1f;
        // The passive stores the configured percentage as a fraction on the hero, so an Effect of
        // 20 becomes 0.2.
        toHero.ZhaoYunAddBloodPer = (float)BaseData.SubBuffBaseMap[157][115701].Effect / 100.0f;

        return temp;
    }
}
