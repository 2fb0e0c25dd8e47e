/*
 * Builds BuffBase objects for a hero from a BuffParam. createBuff switches on param.id and hands
 * each id to a builder in this class or in another skill factory; ids it does not list get a plain
 * timed buff. Builders fill Effect, Time and Type, using a default wherever the param value is
 * zero or negative. They also attach startFunc, effectFunc and endFunc closures that capture the
 * target hero hc_, the source hero hitHc_ and the damage base val. Those closures spawn effects
 * under hc_.rotateNode, deal repeated damage through short-lived AttackControllers, change HP
 * attributes, or place trigger zones that give enemies further buffs through createBuff. Where an
 * end closure removes a visual, it finds it by object name, by the BuffObject key or through a
 * captured reference.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using Spine.Unity;

partial class SkillFactory
{
    /// <summary>
    /// Entry point for building a buff by id. hc_ is the hero that will carry the buff and hitHc_
    /// is the hero that caused it. val is passed on only to the builders that deal damage or place
    /// zones (10002, 10004, 10021, 10043, 10045, 10046, 10053, 110010). The returned buff is not
    /// yet applied, so callers hand it to a buffManager, as the zone builders below do with
    /// addBuff.
    /// </summary>
    public static BuffBase createBuff(BuffParam param, HeroBase hc_=null, HeroBase hitHc_=null, float val=0)
    {
        BuffBase buff;
        switch (param.id) {
            case 10001://狙击兵暴击被动
                buff = SniperGunSkillFactory.createCritBuff (param, hc_);
                return buff;
            case 10002://毒
                buff = createZhongDuBuff (param, hc_, hitHc_, val);
                return buff;
            case 10003://护盾
                buff = HHZSSkillFactory.createHuDunBuff (param, hc_);
                return buff;
            case 10004://灼烧
                buff = HHZSSkillFactory.createZhuoShaoBuff (param, hc_, hitHc_, val);
                return buff;
            case 10005://加血
                buff = createAddBloodBuff (param, hc_);
                return buff;
            case 10006://移速提升
                buff = createSpeedUpBuff (param, hc_, hitHc_);
                return buff;
            case 10030://变身buff改用通用buff
                buff = CommonSkillFactory.createCommonTransfigurationBuff(param, hc_, hitHc_);
                return buff;
            // Case 90000003 scales the effect down by 100 before passing it on, so the common
            // speed builder gets a fraction rather than a percentage. That builder is given hc_ as
            // both target and source.
            case 90000003://加速
                buff = CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(param.id, param.effect /100, param.time), hc_, hc_);
                return buff;
            // This case and the other 9000000x cases pass hc_ in both hero slots and ignore
            // hitHc_, so the buff counts as coming from its own carrier.
            case 90000001://反弹
                buff = CommonSkillFactory.createCommonNormalAtkReboundBuff(param, hc_, hc_);
                return buff;
            case 90000002://浪人穿透
                buff = CommonSkillFactory.createCommonNormalAtkPenetrateBuff(param, hc_, hc_);
                return buff;
            case 90000004://暴击
                buff = CommonSkillFactory.createCommonNormalAtkCritBuff(param, hc_, hc_);
                return buff;
            case 90000005://吸血
                buff = CommonSkillFactory.createCommonAddBloodNumByNormalAtkBuff(param, hc_, hc_);
                return buff;
            case 10007://眩晕
                buff = createXuanYunBuff (param, hc_, hitHc_);
                return buff;
            case 10008://减速
                buff = createJiansuBuff (param, hc_, hitHc_);
                return buff;
            case 10009://看不到
                buff = createPlaneBuff (param, hc_, hitHc_);
                return buff;
            case 10010://复活无敌
                buff = createFuhuoHuDunBuff (param, hc_);
                return buff;
            case 10011://隐身
                buff = AnYingCKSkillFactory.createYinshenBuff (param, hc_);
                return buff;
            case 10012://暗影残刃
                buff = AnYingCKSkillFactory.createAyckBuff (param, hc_, hitHc_);
                return buff;
            case 10014://减攻
                buff = createAttackDownBuff (param, hc_);
                return buff;
            case 10015://龙血狂暴
                buff = createJunbeiBuff1 (param, hc_);
                return buff;
            case 10016://龙血战歌
                buff = createJunbeiBuff2 (param, hc_);
                return buff;
            case 10017://迷雾
                buff = createMiwuBuff (param, hc_);
                return buff;
            case 10019://穿云弩
                buff = createTowerBuff (param, hc_);
                return buff;
            case 10020://击退
                buff = createHoutuiBuff (param, hc_);
                return buff;
            case 10021://远距攻击伤害减免
                buff = createInAttackBuff (param, hc_, hitHc_, val);
                return buff;
            case 10022://禁足
                buff = createJinzuBuff (param, hc_, hitHc_);
                return buff;
            case 10024://加攻
                buff = createAttackUpBuff (param, hc_);
                return buff;
            case 10025://强化防御
                buff = createDefUpBuff (param, hc_);
                return buff;
            case 10026://防御、回复速率降低
                buff = createDefReviDownBuff (param, hc_);
                return buff;
            case 10027://狼酒方弩晕眩减免
                buff = createLjfBuff (param, hc_);
                return buff;
            case 10028://忌飞犬无法使用技能
                buff = createJifeiBuff (param, hc_);
                return buff;
            case 10029://折花剑移速影响
                buff = createSpeedUpBuff2 (param, hc_, hitHc_);
                return buff;
            case 10031://力量翻倍
                buff = createJunbeiBuff3(param, hc_);
                return buff;
            case 10032://攻击翻倍
                buff = createJunbeiBuff4(param, hc_);
                return buff;
            case 10033://吸血
                buff = createJunbeiBuff5(param, hc_);
                return buff;
            case 10034://阎罗再临：停止所有动作
                buff = createStopBuff(param, hc_);
                return buff;
            case 10035://黎风降临
                buff = createLnBuff(param, hc_);
                return buff;
            case 10036://取消职介物理护甲对果冻的减免
                buff = createAdDefUpBuff(param, hc_);
                return buff;
            case 10037://取消职介魔法护甲对果冻的减免
                buff = createApDefUpBuff(param, hc_);
                return buff;
            case 10038://职介物理护甲下降，周围英雄物理护甲提升
                buff = createAdDefDownBuff(param, hc_);
                return buff;
            case 10039://职介魔法护甲下降，周围英雄物理护甲提升
                buff = createApDefDownBuff(param, hc_);
                return buff;
            case 10040://职介治疗英雄的生命值上限
                buff = createHpUpBuff(param, hc_);
                return buff;
            case 10041://黑暗巨兽：果冻技能减免
                buff = createDarkBuff(param, hc_);
                return buff;
            case 10042://祥狱：减速、冰冻
                buff = createYJBuff(param, hc_);
                return buff;
            case 10043://献祭：根据生命值扣减受到的技能攻击
                buff = createXianjinBuff(param, hc_, hitHc_, val);
                return buff;
            case 10044://没有受技能攻击减15%伤害的buff
                buff = createMianShangBuff(param, hc_);
                return buff;
            case 10045://远程技能最高攻击力获得减伤效果
                buff = createInAttackBuff2(param, hc_, hitHc_, val);
                return buff;
            case 10046://宾鱼
                buff = createBinyuBuff(param, hc_, hitHc_, val);
                return buff;
            case 10053://刁雪
                buff = createDiaoXueBuff(param, hc_, hitHc_, val);
                return buff;
            case 10055://女枕墨血消失15%
                buff = createNZQiangBuff(param, hc_, hitHc_);
                return buff;
            case 10056://梵天缠身：技能全部无效
                buff = createDPBuff(param, hc_, hitHc_);
                return buff;
            case 10057://没有受技城攻击减50%伤害的buff
                buff = createMianShangBuff2(param, hc_);
                return buff;
            case 10058://额外增加开棺次数
                buff = createBuff10058(param, hc_);
                return buff;
            case 20001://斩杀，吸血
                buff = createEatBloodBuff(param, hc_);
                return buff;
            case 110010://黄泉不归路buff
                buff = createDLBeSkillBuff(param, hc_, hitHc_, val);
                return buff;
            // Unlisted ids still return a usable buff whose Type equals the id, so other code can
            // look it up by that id even though it has no closures.
            default:
                buff = createCommonBuff (param, hc_);
                return buff;
        }
    }

    /// <summary>
    /// Builds a buff that only carries data and has no closures. Effect defaults to 1 and Time to 3
    /// when the param values are zero or negative. For example, a param of (id 12345, effect 0,
    /// time 0) gives Effect 1, Time 3 and Type 12345.
    /// </summary>
    public static BuffBase createCommonBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect>0?param.effect:1);
        buff.Time = (float)(param.time > 0 ? param.time : 3);
        buff.Type = (int)(param.id);
        return buff;
    }
    /// <summary>
    /// Instant heal with Effect 0 and Time 0. The heal percentage is not stored in buff.Effect; it
    /// is read from param inside the closure when the buff starts.
    /// </summary>
    public static BuffBase createEatBloodBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 0.0f;
        buff.Time = 0f;
        buff.Type = 20001;
        buff.startFunc = delegate ()
        {
            // addHpPer receives the raw param value, defaulting to 50, so a param effect of 30
            // passes 30 rather than 0.3.
            float effect=param.effect > 0 ? param.effect : 50;
            hc_.getAttrManager().addHpPer(effect);
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Damage over time whose duration grows as the source hero's HP falls. Each effectFunc call
    /// deals val times Effect to hc_, credited to hitHc_.
    /// </summary>
    public static BuffBase createDiaoXueBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_, float val)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 1.5f);
        buff.Time = (float)(param.time > 0 ? param.time : 4);
        buff.Type = 10053;
        buff.EffectTime = 1f;
        // Adds this type to the shared table at most once; the Contains check prevents duplicate
        // entries when the buff is built many times.
        if (!CommonSkillFactory.SubBloodPerBuffTypeTb.Contains(buff.Type))
        {
            CommonSkillFactory.SubBloodPerBuffTypeTb.Add(buff.Type);
        }
        // param.time is overwritten here, so the duration comes only from hitHc_'s HP. At 80% HP
        // or more it is 4 s. At 45% it is 4 + floor(55 / 20) = 6 s. At 0% it is 4 + 5 = 9 s.
        float superTime = 4f;
        if (hitHc_.getAttrManager().getHpPercent() < 80)
        {
            superTime += Mathf.FloorToInt((100 - hitHc_.getAttrManager().getHpPercent()) / 20);
        }
        buff.Time = superTime;
        buff.effectFunc = delegate ()
        {
            // A throwaway GameObject holds the AttackController that getHurt reads, and it is
            // destroyed right after the hit. With val 200 and Effect 1.5, each tick deals
            // Convert.ToInt32(300) = 300 damage.
            GameObject dmgObject = new GameObject();
            AttackController atkCtrl = dmgObject.AddComponent<AttackController>();
            atkCtrl.isSkill = true;
            atkCtrl.Damage = Convert.ToInt32(val * buff.Effect);
            atkCtrl.setOwner(hitHc_);
            hc_.getHurt(atkCtrl, 4);
            GameObject.Destroy(dmgObject);
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Poison buff. Each effectFunc call deals val times Effect, with Effect defaulting to 0.5, to
    /// hc_ and credits hitHc_. Its start and end closures add and remove a poison visual on hc_.
    /// </summary>
    public static BuffBase createZhongDuBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_, float val)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.5f);
        buff.Time = (float)(param.time > 0 ? param.time : 3);
        buff.Type = 10002;
        buff.EffectTime = 0.5f;
        if (!CommonSkillFactory.SubBloodPerBuffTypeTb.Contains(buff.Type))
        {
            CommonSkillFactory.SubBloodPerBuffTypeTb.Add(buff.Type);
        }
        buff.effectFunc = delegate ()
        {
            GameObject dmgObject = new GameObject();
            AttackController atkCtrl = dmgObject.AddComponent<AttackController>();
            atkCtrl.isSkill = true;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number.
            // For example, val 101 with Effect 0.5 gives 50.5, which becomes 50.
            atkCtrl.Damage =Convert.ToInt32(val * buff.Effect);
            atkCtrl.setOwner(hitHc_);
            hc_.getHurt(atkCtrl,4);
            GameObject.Destroy(dmgObject);
            return true;
        };
        buff.startFunc = delegate ()
        {
            GameObject effObj = SingtonMgr.effectFactory.createEffect("effect_poison");
            effObj.transform.parent = hc_.rotateNode;
            effObj.transform.localPosition = new Vector3(0, 0.5f, 0);
            Vector3 scale = effObj.transform.localScale;
            scale.x = 3;
            scale.y = 3;
            effObj.transform.localScale = scale;
            // The name must stay "effect_poison", because endFunc finds this child with
            // rotateNode.Find by that exact name in order to recycle it.
            effObj.name = "effect_poison";
            effObj.GetComponent<SpriteRenderer>().sortingOrder = 10;
            return true;
        };
        buff.endFunc = delegate ()
        {
            // Find returns the first child named effect_poison, so the lookup depends on startFunc
            // having run and the child still being attached.
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_poison").gameObject);
            return true;
        };
        return buff;
    }
    /// <summary>
    /// Creates a 3.5 by 2 trigger zone at hc_'s position. Enemies of hitHc_ get buff 10021 when
    /// they enter it and lose it when they leave. Time -1 leaves the duration with no positive
    /// value.
    /// </summary>
    public static BuffBase createXianjinBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_, float val)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.5f);//所有技能攻击造成伤害的50%
        buff.Time = -1;
        buff.Type = 10043;
        buff.startFunc = delegate ()
        {
            //生成地面光圈 
            string effectName = "effect_yj_bskill_buff";
            GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
            Vector3 pos = hc_.getRPosition();
            effectObj.transform.position = pos;
            effectObj.name = effectName;

            // The zone's controller is given its own Time of 2, separate from the buff's Time.
            ObjectController ctrl = SingtonMgr.objectFactory.createObject(effectObj, true);
            ctrl.Time = 2f;
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = effectObj;
            body.EventDispter = ctrl;
            body.GravitySacel = 0f;
            body.IsStatic = true;
            // The body is static with no gravity, so the zone stays where hc_ stood when the buff
            // started.
            body.Pos = new Vector2(pos.x, pos.y);
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = true;
            shape.width = 3.5f;
            shape.height = 2f;
            // Sensor category masked to heroes, so contact callbacks are aimed only at hero
            // bodies; the tag check below confirms this.
            shape.categoryBit = Constant.SensorBit;
            shape.maskBit = Constant.HeroBit;
            body.createShape(shape);
            ctrl.MBody = body;
            ctrl.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other;
                // The contact pair can list the zone in either slot, so the body whose Id differs
                // from the zone is taken as the other party.
                if (info.Body1.Id == body.Id)
                {
                    other = info.Body2;
                }
                else
                {
                    other = info.Body1;
                }
                if (other.MGameObject.tag == "Hero")
                {
                    HeroBase otherHc = other.MGameObject.GetComponent<HeroBase>();
                    // Team is compared with hitHc_, the source, not hc_, so only heroes outside
                    // the source's team are affected.
                    if (otherHc.TeamId != hitHc_.TeamId)
                    {
                        // This goes back through createBuff, so id 10021 is built by
                        // createInAttackBuff with effect 0.2, time 2 and the extra param value 1,
                        // with otherHc as carrier and hitHc_ as source.
                        otherHc.buffManager.addBuff(createBuff(new BuffParam(10021, 0.2f, 2, 1), otherHc, hitHc_));//远距离攻击伤害减免
                    }
                }
            };
            ctrl.contactEndFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other;
                if (info.Body1.Id == body.Id)
                {
                    other = info.Body2;
                }
                else
                {
                    other = info.Body1;
                }
                if (other.MGameObject.tag == "Hero")
                {
                    HeroBase otherHc = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHc.TeamId != hitHc_.TeamId)
                    {
                        // Leaving the zone ends every 10021 buff on that hero by type, whichever
                        // zone or skill added it.
                        otherHc.buffManager.endBuffByType(10021);//远距离攻击伤害减免
                    }
                }
            };
            return true;
        };
        buff.endFunc = delegate ()
        {
            return true;//是否移除buff,true:移除
        };

        return buff;
    }

    /// <summary>
    /// Same ground zone as createXianjinBuff, but entering it also slows enemies of hitHc_.
    /// </summary>
    public static BuffBase createBinyuBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_, float val)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.5f);//所有技能攻击造成伤害的50%
        buff.Time = -1; //不会过期
        buff.Type = 10046;
        buff.startFunc = delegate ()
        {
            //生成地面光圈 
            string effectName = "effect_zgl_bin_106";
            GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
            Vector3 pos = hc_.getRPosition();
            effectObj.transform.position = pos;
            effectObj.name = effectName;

            ObjectController ctrl = SingtonMgr.objectFactory.createObject(effectObj, true);
            ctrl.Time = 2f;
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = effectObj;
            body.EventDispter = ctrl;
            body.GravitySacel = 0f;
            body.IsStatic = true;
            body.Pos = new Vector2(pos.x, pos.y);
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.isTrigger = true;
            shape.width = 3.5f;
            shape.height = 2f;
            shape.categoryBit = Constant.SensorBit;
            shape.maskBit = Constant.HeroBit;
            body.createShape(shape);
            ctrl.MBody = body;
            ctrl.contactBeginFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other;
                if (info.Body1.Id == body.Id)
                {
                    other = info.Body2;
                }
                else
                {
                    other = info.Body1;
                }
                if (other.MGameObject.tag == "Hero")
                {
                    HeroBase otherHc = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHc.TeamId != hitHc_.TeamId)
                    {
                        otherHc.buffManager.addBuff(createBuff(new BuffParam(10021, 0.2f, 2, 1), otherHc, hitHc_));//远距离攻击伤害减免
                        // The slow is built through createBuff id 10008, with effect 50 and time
                        // 2, by createJiansuBuff. contactEndFunc removes only 10021, so the slow
                        // ends on its own timer after the hero leaves.
                        otherHc.buffManager.addBuff(createBuff(new BuffParam(10008, 50, 2, 0), otherHc, hitHc_));//减速50%
                    }
                }
            };
            ctrl.contactEndFunc = delegate (ConcactInfo info)
            {
                PhysicsBody other;
                if (info.Body1.Id == body.Id)
                {
                    other = info.Body2;
                }
                else
                {
                    other = info.Body1;
                }
                if (other.MGameObject.tag == "Hero")
                {
                    HeroBase otherHc = other.MGameObject.GetComponent<HeroBase>();
                    if (otherHc.TeamId != hitHc_.TeamId)
                    {
                        otherHc.buffManager.endBuffByType(10021);//远距离攻击伤害减免
                    }
                }
            };
            return true;
        };
        buff.endFunc = delegate ()
        {
            return true;//是否移除buff,true:移除
        };

        return buff;
    }
    /// <summary>
    /// Heals a share of max HP each time effectFunc runs. Start and end do nothing.
    /// </summary>
    public static BuffBase createAddBloodBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.5f); //回复英雄能力，玩家血上限的x%的生命值
        buff.Time = (float)(param.time > 0 ? param.time : 3); //总时间
        buff.Type = 10005;
        buff.EffectTime = 0.5f;//每0.5s触发一次效果

        buff.effectFunc = delegate ()
        {
            // The effect is read as a percentage. With Effect 0.5 and MaxHp 2000, each tick adds
            // Convert.ToInt32(0.005 * 2000) = 10 HP. MaxHp is read on every tick, so changes to
            // max HP during the buff change the heal.
            int addBlood = Convert.ToInt32((float)buff.Effect / 100 * hc_.getAttrManager().MaxHp);
            hc_.getAttrManager().addHp(addBlood);
            return true;
        };
        buff.startFunc = delegate ()
        {
            return true;
        };
        buff.endFunc = delegate ()
        {

            return true;
        };
        return buff;
    }

    /// <summary>
    /// Turns the percentage into a fraction and hands off to the common speed builder under id
    /// 10006. For example, effect 50 becomes 0.5, and 0 or less also becomes 0.5. Time defaults to
    /// 3.
    /// </summary>
    public static BuffBase createSpeedUpBuff(BuffParam param, HeroBase hc_, HeroBase fromHero)
    {
        // param.effect is reassigned to the fraction before the new BuffParam is built from it.
        param.effect = (float)(param.effect > 0 ? param.effect : 50)/100;//移速提升效果
     

        // fromHero is passed through as the source of the common speed buff.
        return CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(10006, param.effect, param.time > 0 ? param.time : 3), hc_, fromHero);
    }

    /// <summary>
    /// Raises hc_.maxDeadTimes by exactly one when the buff starts. endFunc does not undo it, so
    /// the extra count lasts after the buff ends.
    /// </summary>
    public static BuffBase createBuff10058(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 1f;//可以额外开棺次数
        buff.Time = 0;//立即执行
        buff.Type = 10058;
        buff.startFunc = delegate ()
        {
            hc_.maxDeadTimes++;
            return true;
        };
        buff.endFunc = delegate ()
        {


            return true;//是否移除buff,true:移除
        };

        return buff;
    }

    //果冻技能：折花剑：移速提升20%,1s后结算，攻击命中效果
    public static BuffBase createSpeedUpBuff2(BuffParam param, HeroBase hc_, HeroBase hitHc_)
    {
        // Effect (default 20) and Time (default 1) are only stored here; the closures handle the
        // visual and call setMoving.
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 20);//移速提升效果20%
        buff.Time = (float)(param.time > 0 ? param.time : 1); //移速提升时间
        buff.Type = 10029;
        buff.startFunc = delegate ()
        {
            string effName = "effect_jg_bskill";
            // Skin 49 uses a second version of the effect.
            if (hitHc_.SkinId == 49)
            {
                effName = "effect_jg_bskill2";
            }
            GameObject effObj = SingtonMgr.effectFactory.createEffect(effName);
            effObj.transform.parent = hc_.rotateNode;
            effObj.transform.localPosition = new Vector3(0, 0, 0);
            effObj.name = effName;
            // setMoving(true) is called again only when hc_ is already moving, so a hero standing
            // still is not set moving.
            if (hc_.Moving)
            {
                hc_.setMoving(true);
            }
            // Only one 10029 visual is kept per hero. Any earlier one is recycled and removed
            // first, because Dictionary.Add throws if the key is already present.
            if (hc_.buffManager.BuffObject.ContainsKey(10029))
            {
                PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[10029]);
                hc_.buffManager.BuffObject.Remove(10029);
            }
            hc_.buffManager.BuffObject.Add(10029, effObj);
            return true;
        };
        buff.endFunc = delegate ()
        {
            // Guarded by ContainsKey, so ending the buff when the visual was already replaced or
            // removed does nothing to the dictionary.
            if (hc_.buffManager.BuffObject.ContainsKey(10029))
            {
                PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[10029]);
                hc_.buffManager.BuffObject.Remove(10029);
            }
            if (hc_.Moving)
            {
                hc_.setMoving(true);
            }
            return true;
        };
        return buff;

    }

    //龙血狂暴：怒气值消耗减少，攻击恢复速度增加
    public static BuffBase createJunbeiBuff1(BuffParam param, HeroBase hc_)
    {
        // Effect (default 1) and Time (default 20) are stored for other code to read. The closures
        // only add and remove the visual and call setMoving when hc_ is already moving.
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 1f);
        buff.Time = (float)(param.time > 0 ? param.time : 20f);
        buff.Type = 10015;
        buff.startFunc = delegate ()
        {
            GameObject buffObj = SingtonMgr.effectFactory.createEffect("effect_dalong");
            buffObj.transform.parent = hc_.rotateNode;
            buffObj.transform.localPosition = new Vector3(0, 0.5f, 0);
            Vector3 scale = buffObj.transform.localScale;
            scale.x = 2.5f;
            scale.y = 2.5f;
            buffObj.transform.localScale = scale;
            // endFunc finds this child by the name effect_dalong. Other buffs in this file use the
            // same name, and Find returns the first match, so with several active the recycled
            // object may belong to another buff.
            buffObj.name = "effect_dalong";
            if (hc_.Moving)
            {
                hc_.setMoving(true);
            }

            return true;
        };
        buff.endFunc = delegate ()
        {
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_dalong").gameObject);
            if (hc_.Moving)
            {
                hc_.setMoving(true);
            }
            return true;//是否移除buff,true:移除
        };

        return buff;
    }


    //龙血战歌：回血状态下，血量上限提升一倍，并恢复100%血
    public static BuffBase createJunbeiBuff2(BuffParam param, HeroBase hc_)
    {
        // Doubles max HP while active. For example, with RMaxHp 1000 and MaxHp 1000, start sets
        // MaxHp to 2000 and then heals 100%.
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 1f);
        buff.Time = (float)(param.time > 0 ? param.time : 20f);
        buff.Type = 10016;
        buff.startFunc = delegate ()
        {
            GameObject buffObj = SingtonMgr.effectFactory.createEffect("effect_dalong");
            buffObj.transform.parent = hc_.rotateNode;
            buffObj.transform.localPosition = new Vector3(0, 0.5f, 0);
            Vector3 scale = buffObj.transform.localScale;
            scale.x = 2.5f;
            scale.y = 2.5f;
            buffObj.transform.localScale = scale;
            buffObj.name = "effect_dalong";
            var attrManager = hc_.getAttrManager();
            // RMaxHp is added to the current MaxHp, so if MaxHp was already raised the result goes
            // above double RMaxHp.
            attrManager.MaxHp = attrManager.MaxHp + hc_.getAttrManager().RMaxHp;
            hc_.getAttrManager().addHpPer(100);
            return true;
        };
        buff.endFunc = delegate ()
        {
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_dalong").gameObject);
            // The end closure sets MaxHp to RMaxHp directly rather than subtracting what start
            // added, so any other change made to MaxHp during the buff is also dropped.
            hc_.getAttrManager().MaxHp = hc_.getAttrManager().RMaxHp;
            return true;//是否移除buff,true:移除
        };
        return buff;
    }


    //龙血战歌：回血状态下，力量翻倍
    public static BuffBase createJunbeiBuff3(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.1f);
        buff.Time = (float)(param.time > 0 ? param.time : 600f);
        buff.Type = 10031;

        // Unlike the other effect buffs, the visual is created when the buff object is built, not
        // in startFunc, and endFunc recycles it.
        GameObject buffObj = SingtonMgr.effectFactory.createEffect("effect_dalong");
        buffObj.transform.parent = hc_.rotateNode;
        buffObj.transform.localPosition = new Vector3(0, 0.5f, 0);
        Vector3 scale = buffObj.transform.localScale;
        scale.x = 3;
        scale.y = 3;
        buffObj.transform.localScale = scale;
        buffObj.name = "effect_dalong";
        buff.startFunc = delegate ()
        {
            return true;
        };
        buff.endFunc = delegate ()
        {
            PoolManager.Instance.RecoveryObj(buffObj);
            return true;//是否移除buff,true:移除
        };
        return buff;
    }


    //龙血战歌：回血状态下，攻击翻倍
    public static BuffBase createJunbeiBuff4(BuffParam param, HeroBase hc_)
    {
        // As with createJunbeiBuff3, the visual is built when this method runs. buffObj is
        // captured, so endFunc recycles this exact object and needs no name lookup. The effect
        // (default 1) is only stored in Effect.
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 1f);
        buff.Time = (float)(param.time > 0 ? param.time : 600f);
        buff.Type = 10032;
        GameObject buffObj = SingtonMgr.effectFactory.createEffect("effect_dalong");
        buffObj.transform.parent = hc_.rotateNode;
        buffObj.transform.localPosition = new Vector3(0, 0.5f, 0);
        Vector3 scale = buffObj.transform.localScale;
        scale.x = 2.5f;
        scale.y = 2.5f;
        buffObj.transform.localScale = scale;
        buffObj.name = "effect_dalong";

        buff.startFunc = delegate ()
        {
            return true;
        };
        buff.endFunc = delegate ()
        {
            PoolManager.Instance.RecoveryObj(buffObj);
            return true;//是否移除buff,true:移除
        };
        return buff;
    }


    //龙血战歌：回血状态下，吸血
    public static BuffBase createJunbeiBuff5(BuffParam param, HeroBase hc_)
    {
        // The visual is built here and captured for endFunc, as in the two builders above. The
        // drain share (default 0.25) is only stored in Effect; this buff sets no attribute itself.
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 0.25f);
        buff.Time = (float)(param.time > 0 ? param.time : 600f);
        buff.Type = 10033;
        GameObject buffObj = SingtonMgr.effectFactory.createEffect("effect_dalong");
        buffObj.transform.parent = hc_.rotateNode;
        buffObj.transform.localPosition = new Vector3(0, 0.5f, 0);
        Vector3 scale = buffObj.transform.localScale;
        scale.x = 2.5f;
        scale.y = 2.5f;
        buffObj.transform.localScale = scale;
        buffObj.name = "effect_dalong";
        buff.startFunc = delegate ()
        {
            return true;
        };
        buff.endFunc = delegate ()
        {
            PoolManager.Instance.RecoveryObj(buffObj);
            return true;//是否移除buff,true:移除
        };
        return buff;
    }

    /// <summary>
    /// Hides hc_. Its own team and observers see it at 0.2 alpha; everyone else sees it at alpha 0.
    /// Effect (default 1) and Time (default 20) are only stored.
    /// </summary>
    public static BuffBase createMiwuBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = (float)(param.effect > 0 ? param.effect : 1f);//隔绝伤害倍数
        buff.Time = (float)(param.time > 0 ? param.time : 20f);//buff持续时间
        buff.Type = 10017;
        buff.startFunc = delegate ()
        {
            // The check is made against the local player's team when the buff starts. If the
            // viewer changes while the buff runs, the alpha is not recalculated.
            if (hc_.TeamId == SingtonMgr.gameManager.MyTeamId || Model.battleVo.isObserver)
            {
                hc_.skeletonAnimation.skeleton.A = 0.2f;
                if (null != hc_.diannengSpr)
                {
                    Color col = hc_.diannengSpr.color;
                    col.a = 0.2f;
                    hc_.diannengSpr.color = col;
                }
                // GetComponentsInChildren includes inactive children only when asked, so sprites
                // that are inactive at this moment keep their alpha.
                SpriteRenderer[] allSpr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer r in allSpr)
                {
                    Color col = r.color;
                    col.a = 0.2f;
                    r.color = col;
                }
                // Heroes 22 and 80 get their shield alpha refreshed in this branch and in endFunc,
                // but not in the fully hidden branch.
                if (hc_.HeroId == 22 || hc_.HeroId == 80)
                {
                    hc_.getAttrManager().updateHudunAlpha();//刷新护盾特效透明度
                }


                
                // Hero 30's skill objects live outside rotateNode, so they are faded one by one.
                // Each must have a SpriteRenderer in its children, or r is null.
                if (hc_.HeroId == 30)
                {
                    for (int i = 0; i < hc_.skillObjCtrls.Count; i++)
                    {
                        SpriteRenderer r = hc_.skillObjCtrls[i].MGameObject.GetComponentInChildren<SpriteRenderer>();
                        Color col = r.color;
                        col.a = 0.2f;
                        r.color = col;
                    }
                }
            }
            else
            {
                hc_.skeletonAnimation.skeleton.A = 0;
                if (null != hc_.diannengSpr)
                {
                    Color col = hc_.diannengSpr.color;
                    col.a = 0;
                    hc_.diannengSpr.color = col;
                }
                SpriteRenderer[] allSpr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer r in allSpr)
                {
                    Color col = r.color;
                    col.a = 0;
                    r.color = col;
                }
                // Only viewers on other teams get parObj turned off. endFunc turns it back on in
                // every case where it is not null.
                if (null != hc_.parObj)
                {
                    hc_.parObj.SetActive(false);
                }
                if (hc_.HeroId == 30)
                {
                    for (int i = 0; i < hc_.skillObjCtrls.Count; i++)
                    {
                        SpriteRenderer r = hc_.skillObjCtrls[i].MGameObject.GetComponentInChildren<SpriteRenderer>();
                        Color col = r.color;
                        col.a = 0;
                        r.color = col;
                    }
                }
            }

            // Hide is set for every viewer, whichever alpha was used.
            hc_.Hide = true;
            return true;//是否移除buff,true:移除
        };
        buff.endFunc = delegate ()
        {
            // If another invisibility buff, the INVISIBLE type or 10011 (stealth), still has a
            // nonzero effect, the hero stays hidden. The buff still reports true, so only this
            // buff ends and the other one restores visibility later.
            if (hc_.buffManager.getBuffEffect((int)(AttrEnums.BuffType.INVISIBLE)) != 0 || hc_.buffManager.getBuffEffect(10011) != 0)
            {
                return true;
            }

            // Everything is restored to full alpha rather than to its value before the buff, so
            // alpha values other than 1 set beforehand are not kept.
            hc_.skeletonAnimation.skeleton.A = 1;
            hc_.Hide = false;
            if (null != hc_.diannengSpr)
            {
                Color col = hc_.diannengSpr.color;
                col.a = 1;
                hc_.diannengSpr.color = col;
            }
            SpriteRenderer[] allSpr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer r in allSpr)
            {
                Color col = r.color;
                col.a = 1;
                r.color = col;
            }
            if (hc_.HeroId == 22 || hc_.HeroId == 80)
            {
                hc_.getAttrManager().updateHudunAlpha();//刷新护盾特效透明度
            }
            if (null != hc_.parObj)
            {
                hc_.parObj.SetActive(true);
            }
            if (hc_.HeroId == 30)
            {
                for (int i = 0; i < hc_.skillObjCtrls.Count; i++)
                {
                    SpriteRenderer r = hc_.skillObjCtrls[i].MGameObject.GetComponentInChildren<SpriteRenderer>();
                    Color col = r.color;
                    col.a = 1f;
                    r.color = col;
                }
            }
            return true;//是否移除buff,true:移除
        };
        return buff;
    }
}
