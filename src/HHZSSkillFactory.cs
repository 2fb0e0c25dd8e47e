/*
 * Builds buffs for one hero's skills: a summoned fireball that buffs allies it touches, a shield
 * bubble, and a burning damage-over-time. Each method fills a BuffBase with delegates (startFunc,
 * endFunc, effectFunc, reStartFunc) for the buff's owner to call. Visuals come from the effect
 * factory, are parented to the hero's rotateNode and named, and endFunc later finds them by that
 * name to return them to the pool, so the names must match. Durations and strengths are read from
 * BaseData.SubBuffBaseMap by group and sub-id.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

// 火海战神技能
public class HHZSSkillFactory
{
    /// <summary>
    /// Holds no state; every factory method is static.
    /// </summary>
    public HHZSSkillFactory()
    {

    }

    /// <summary>
    /// 召唤魔法球
    /// </summary>
    public static BuffBase createBuff9(HeroBase hc_, BuffBaseVo buffData)
    {
        // Only startFunc is set, so this buff tears nothing down; the fireball's lifetime is given
        // to its ObjectController instead.
        return new BuffBase(buffData)
        {
            startFunc = delegate ()
            {
                //创建表现
                string effName = "effect_huoqiu";
                // Skin 153 is checked first, so an enemy hero with skin 153 still gets
                // effect_huoqiu_153 rather than effect_huoqiu2.
                if (hc_.SkinId == 153)
                {
                    effName = "effect_huoqiu_153";
                }
                else if ((int)hc_.TeamId != (int)SingtonMgr.gameManager.MyTeamId)
                {
                    effName = "effect_huoqiu2";
                }
                //创建表现
                GameObject eff = SingtonMgr.effectFactory.createEffect(effName);
                Vector3 hcPos = hc_.getRPosition();
                // Spawn point is offset by FaceDir along x and 1.5 up; e.g. a hero at (4,0) with
                // FaceDir -1 gives (3,1.5).
                hcPos.x = hcPos.x + hc_.FaceDir;
                hcPos.y = hcPos.y + 1.5f;
                eff.transform.position = hcPos;
                eff.name = effName;
                //创建对象
                ObjectController objectController = SingtonMgr.objectFactory.createObject(eff, true);
                // Fireball lifetime comes from table group 42, entry 104201.
                objectController.Time = BaseData.SubBuffBaseMap[42][104201].Time;
                //创建刚体
                PhysicsBody body_ = PhysicsWorld.Instance.createBody();
                body_.MGameObject = eff;
                body_.EventDispter = objectController;
                // Gravity scale 0 with a non-static body keeps the ball in place at the spawn
                // point.
                body_.GravitySacel = 0;
                body_.IsStatic = false;
                body_.Pos = new Vector2(hcPos.x, hcPos.y);
                //创建形状
                ShapeInfo shapeInfo = new ShapeInfo();
                shapeInfo.type = ShapeType.Rect;
                // A 2x2 trigger in the sensor category, masked to the hero bit, so contacts are
                // meant to come only from hero bodies.
                shapeInfo.isTrigger = true;
                shapeInfo.width = 2f;
                shapeInfo.height = 2f;
                shapeInfo.categoryBit = Constant.SensorBit;
                shapeInfo.maskBit = Constant.HeroBit;
                body_.createShape(shapeInfo);
                objectController.MBody = body_;
                //碰撞检测
                objectController.contactBeginFunc = delegate (ConcactInfo info)
                {
                    // Either body in the contact may be the fireball, so take whichever one is
                    // not.
                    PhysicsBody Body_ = info.Body1.Id == body_.Id ? info.Body2 : info.Body1;
                    if (Body_.MGameObject == null)
                    {
                        return;
                    }
                    if (Body_.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hitHero = Body_.MGameObject.GetComponent<HeroBase>();
                        //相同队伍添加buff
                        if ((int)hitHero.TeamId == (int)hc_.TeamId)
                        {
                            // Same-team heroes get three buffs: type 10003 through SkillFactory
                            // with 104202's time, 104299, and a speed buff whose Effect is a
                            // percent, e.g. 30 becomes 0.3. Enemies get nothing.
                            hitHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10003, 1, BaseData.SubBuffBaseMap[42][104202].Time, 0, null), hitHero, null, 0f));
                            hitHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidBadBuffProbabilityBuff(new BuffParam(104299, 100, 3, 0, null), hitHero, hc_, 5));
                            hitHero.buffManager.addBuff(
                                CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(104202, (float)BaseData.SubBuffBaseMap[42][104202].Effect / 100, BaseData.SubBuffBaseMap[42][104202].Time, 0, null), hitHero, hc_, 0f)
                                );
                        }
                    }
                };
                return true;
            }
        };
    }

    /// <summary>
    /// 护盾
    /// </summary>
    public static BuffBase createHuDunBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 1f;
        // A time of zero or less falls back to 3.
        buff.Time = param.time > 0 ? param.time : 3;
        buff.Type = 10003;
        buff.startFunc = delegate ()
        {
            string perfab = "effect_paopao";
            if (hc_.SkinId == 153)
            {
                perfab = "effect_paopao_153";
            }
            GameObject eff = SingtonMgr.effectFactory.createEffect(perfab);
            // Parented at the rotateNode origin and scaled to 3 on x and y so the bubble covers
            // the hero.
            eff.transform.parent = hc_.rotateNode;
            eff.transform.localPosition = new Vector3(0, 0, 0);
            Vector3 scal = eff.transform.localScale;
            scal.x = 3;
            scal.y = 3;
            eff.transform.localScale = scal;
            // endFunc locates the bubble by this name; if it differs, Find returns null and
            // .gameObject throws.
            eff.name = perfab;
            return true;
        };
        buff.endFunc = delegate ()
        {
            string perfab = "effect_paopao";
            // Must repeat startFunc's skin choice, or Find looks for the wrong name.
            if (hc_.SkinId == 153)
            {
                perfab = "effect_paopao_153";
            }
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find(perfab).gameObject, null);
            return true;
        };
        return buff;
    }

    /// <summary>
    /// 灼烧buff
    /// </summary>
    public static BuffBase createZhuoShaoBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_, float val)
    {
        BuffBase buff = new BuffBase();
        // Defaults are effect 0.5 and time 2 when the param values are zero or less.
        buff.Effect = param.effect > 0 ? param.effect : 0.5f;
        buff.Time = param.time > 0 ? param.time : 2;
        buff.Type = 10004;
        buff.EffectTime = 0.5f;
        // Registers type 10004 only once; the Contains check keeps the shared list free of
        // duplicates.
        if (!CommonSkillFactory.SubBloodPerBuffTypeTb.Contains((int)buff.Type))
        {
            CommonSkillFactory.SubBloodPerBuffTypeTb.Add((int)buff.Type);
        }
        buff.reStartFunc = delegate ()
        {
            GameObject attack = new GameObject();
            AttackController ctrl = attack.AddComponent<AttackController>();
            ctrl.isSkill = true;
            // reStartFunc uses entry 103502 and effectFunc uses 103501; e.g. an Effect of 20 gives
            // PerDamage 0.2.
            ctrl.PerDamage = (float)BaseData.SubBuffBaseMap[35][103502].Effect / 100;
            // hitHc_ owns the attack and hc_ takes the damage; the throwaway GameObject is
            // destroyed once getHurt returns.
            ctrl.setOwner(hitHc_, false);
            hc_.getHurt(ctrl, 4);
            GameObject.Destroy(attack);
            return true;
        };
        buff.effectFunc = delegate ()
        {
            GameObject attack = new GameObject();
            AttackController ctrl = attack.AddComponent<AttackController>();
            ctrl.isSkill = true;
            ctrl.PerDamage = (float)BaseData.SubBuffBaseMap[35][103501].Effect / 100;
            ctrl.setOwner(hitHc_, false);
            hc_.getHurt(ctrl, 4);
            GameObject.Destroy(attack);
            return true;
        };
        buff.startFunc = delegate ()
        {
            //表现
            GameObject eff = SingtonMgr.effectFactory.createEffect("effect_zhuoshao");
            // Repeat keeps the burn effect playing for the buff's whole duration.
            eff.GetComponent<BaozhaController>().repeat = true;
            eff.transform.parent = hc_.rotateNode;
            eff.transform.localPosition = new Vector3(0, 0.5f, 0);
            Vector3 scal = eff.transform.localScale;
            scal.x = 3;
            scal.y = 3;
            eff.transform.localScale = scal;
            eff.name = "effect_zhuoshao";
            return true;
        };
        buff.endFunc = delegate ()
        {
            // Returns the effect to the pool by the name set in startFunc.
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_zhuoshao").gameObject, null);
            return true;
        };
        return buff;
    }
}
