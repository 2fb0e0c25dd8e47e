/*
 * Builds the second stage of a pounce as one timed buff. The hero is frozen and gravity-free,
 * first slides backward, then halts, then dashes forward. At the moment of the dash, a trigger box
 * is spawned in front of the hero and follows it. Enemy heroes touching the box take damage and
 * knockback; on leaving it they receive or refresh a marker buff, and that marker raises the
 * damage of the next hit.
 */
using UnityEngine;


public class ZhangFeiSkillFactory
{
    public ZhangFeiSkillFactory()
    {

    }

    //飞扑第二段 idle硬直效果
    public static BuffBase createBuff51(HeroBase hc_ , BuffBaseVo buffData)
    {
        BuffBase buff = new BuffBase(buffData);
        buff.Time = 0.6f;
        // The hero stays stopped with zero gravity until endFunc restores both.
        hc_.Stop = true;
        hc_.setGravitySacel(0);
        buff.Step = 1;
        buff.startFunc = () =>
        {
            // The opening push moves the hero at speed 10 against its facing direction.
            hc_.setVelocity(new Vector2(hc_.FaceDir * -10, 0));
            return true; 
        };
        buff.endFunc = () =>
        {
            hc_.Stop = false;
            hc_.setGravitySacel(1);
            hc_.setVelocity(new Vector2(0, 0));
            hc_.setMoving(false);
            // Touch keys 1 and 2 are re-enabled only when this hero belongs to the local player.
            if (hc_.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            hc_.keepAnimation = false;
            return true;
        };
        buff.effectFunc = () =>
        {
            // This is a step machine driven by the buff's falling Time, which starts at 0.6. Step
            // 1 holds the backward slide until Time reaches 0.52 and then stops the hero. Step 2
            // waits until 0.4, then dashes at speed 30 and spawns the hitbox. Step 3 does nothing
            // further.
            if (buff.Step == 1)
            {
                if (buff.Time <= 0.52f)
                {
                    hc_.setVelocity(new Vector2(0, 0));
                    buff.Step = 2;
                }
            }
            else if (buff.Step == 2)
            {
                if (buff.Time <= 0.4f)
                {
                    hc_.setVelocity(new Vector2(hc_.FaceDir * 30, 0.001f));
                    buff.Step = 3;
                    GameObject tmpObj = new GameObject();
                    // The sensor sits 1 unit ahead of the hero in its facing direction.
                    tmpObj.transform.position = new Vector2(hc_.getRPositionX() + (hc_.FaceDir) * 1f, hc_.getRPositionY());
                    ObjectController objCtrl = SingtonMgr.objectFactory.createObject(tmpObj);
                    // The sensor lives for the buff's remaining Time minus 0.017.
                    objCtrl.Time = buff.Time - 0.017f;
                    objCtrl.updateFunc = (deltime) =>
                    {
                        Vector2 pos = objCtrl.MBody.Pos;
                        // Only x follows the hero, so the box stays at the height where it was
                        // spawned.
                        pos.x = hc_.getRPositionX() + (hc_.FaceDir) * 1f;
                        objCtrl.MBody.Pos = pos;
                        return;
                    };

                    PhysicsBody pb = PhysicsWorld.Instance.createBody();
                    pb.MGameObject = tmpObj;
                    pb.EventDispter = objCtrl;
                    pb.GravitySacel = 0f;
                    pb.IsStatic = false;
                    pb.Pos = new Vector2(tmpObj.transform.position.x, tmpObj.transform.position.y);
                    ShapeInfo info = new ShapeInfo();
                    info.type = ShapeType.Rect;
                    info.isTrigger = true;
                    info.width = 2f;
                    info.height = 5f;
                    info.categoryBit = Constant.SensorBit;
                    // This sensor shape collides only with bodies in the hero category.
                    info.maskBit = Constant.HeroBit;
                    pb.createShape(info);
                    objCtrl.MBody = pb;

                    objCtrl.contactBeginFunc = (info1) =>
                    {
                        // The contact pair is in no fixed order, so the body that is not this
                        // sensor is picked.
                        PhysicsBody other = info1.Body1.Id == pb.Id ? info1.Body2 : info1.Body1;

                        if (other.MGameObject == null)
                        {
                            return;
                        }

                        if (other.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                            if (null != otherHero && otherHero.TeamId != hc_.TeamId)
                            {
                                GameObject obj = new GameObject();
                                AttackController att = obj.AddComponent<AttackController>();
                                att.setOwner((HeroBase)hc_);
                                att.DamageMult = 3f;

                                BuffBase shiledBuff = otherHero.buffManager.getBuffBase(10007);
                                // Base damage multiplier is 3. It rises to 5 if the target already
                                // carries buff 10007 with Step 26, the marker applied on contact
                                // end below.
                                if (shiledBuff != null && shiledBuff.Step == 26)
                                {
                                    att.DamageMult = 5f;
                                }
                                otherHero.getHurt(att,1);
                                UnityEngine.GameObject.Destroy(obj);
                                otherHero.setVelocityY(0);
                                // Knockback uses the dasher's current x velocity. Each enemy hit
                                // also cuts skill 1's maximum cooldown by 0.5.
                                otherHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10034, hc_.getVelocity().x, 0.5f), otherHero, hc_));
                                hc_.getSkillManager().subSkillMaxCD(1, 0.5f);
                            }
                        }
                    };

                    objCtrl.contactEndFunc = (info1) =>
                    {
                        PhysicsBody other = info1.Body1.Id == pb.Id ? info1.Body2 : info1.Body1;

                        if (other.MGameObject == null)
                        {
                            return;
                        }

                        if (other.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
                            if (null != otherHero && otherHero.TeamId != hc_.TeamId)
                            {
                                // On leaving the box the enemy's velocity is zeroed.
                                otherHero.setVelocity(new Vector2(0, 0));

                                BuffBase shiledBuff = otherHero.buffManager.getBuffBase(10007);
                                // A target without the marker gets buff 10007 for 3 s with Step
                                // set to 26. A target that already has it gets a 0.5 s 10007
                                // instead. For example, a first dash hits for 3x and marks the
                                // target; a second dash within those 3 s hits for 5x.
                                if (shiledBuff != null && shiledBuff.Step == 26)
                                {
                                    otherHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10007,1,0.5f), otherHero, hc_));
                                }
                                else
                                {
                                    BuffBase tmpdunBuff = SkillFactory.createBuff(new BuffParam(10007, 1, 3f), otherHero, hc_);
                                    tmpdunBuff.Step = 26;
                                    otherHero.buffManager.addBuff(tmpdunBuff);
                                }
                            }
                        }
                    };
                }
            }
            return true;
        };
        return buff;
    }
}
