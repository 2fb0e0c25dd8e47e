/*
 * Builds BuffBase status effects from a BuffParam and a target/source hero pair, and records each
 * buff id in static lists grouped by kind. Each factory copies id, time and effect into obscured
 * fields, with defaults in some factories. It adds the id to its list once, then may attach start,
 * restart, tick and end delegates that capture the heroes and the param. Control and healing buffs
 * keep a pooled effect object in the target's NewBuffObject under a fixed string key, freeing the
 * old one before adding a new one. Their end delegates undo the movement, gravity and event state
 * set at start. The lists only grow as factories run, and checkIsNormalOrSkillAtkAddBlood reads
 * four of them back to query a hero.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Stateless apart from the static registration lists; all factories are static and each call
/// returns a new BuffBase whose delegates close over the arguments given to that call.
/// </summary>
public class CommonSkillFactory
{
    public static int HeroAwakeBuffStartId = 1400000;	//上升觉醒Buff的开始ID区间
    public static int HeroAwakeBuffEndId = 1499999;		//上升觉醒Buff的结束ID区间

    public CommonSkillFactory()
    {

    }

    public static void TestFunc()
    {
        Debug.Log("TestFunc");
    }

    /// <summary>
    /// Each list collects the buff ids its factory has produced so far; an id appears at most once
    /// because every add is preceded by a Contains check, and nothing in this class ever removes an
    /// entry.
    /// </summary>
    private static List<int> voidControlAndDamageBuffTypeTb = new List<int>();  //无法行动弱控制和受到伤害的Buff类型列表
    /// <summary>
    /// The getter hands out the live list itself, not a copy, so any caller reading or changing it
    /// works on the same instance the factories append to.
    /// </summary>
    public static List<int> VoidControlAndDamageBuffTypeTb { get {return voidControlAndDamageBuffTypeTb; }}

    private static List<int> dizzinessBuffTypeTb = new List<int>();  //眩晕Buff类型列表
    public static List<int> DizzinessBuffTypeTb { get {return dizzinessBuffTypeTb; }}

    private static List<int> shackleBuffTypeTb = new List<int>();  //禁锢Buff类型列表
    public static List<int> ShackleBuffTypeTb { get { return shackleBuffTypeTb; } }

    /// <summary>
    /// Filled by the horizontal, vertical and combined forced-movement factories as well as
    /// createOtherStrongControlBuff, so one id can sit here and in the beat-back or fall list at
    /// once.
    /// </summary>
    private static List<int> otherStrongCtrlBuffTypeTb = new List<int>(); //其它强控制Buff类型列表
    public static List<int> OtherStrongCtrlBuffTypeTb { get { return otherStrongCtrlBuffTypeTb; } }

    private static List<int> speedComedownBuffTypeTb = new List<int>(); //减速Buff类型列表
    public static List<int> SpeedComedownBuffTypeTb { get { return speedComedownBuffTypeTb; } }

    private static List<int> restrictionBuffTypeTb = new List<int>(); //禁足Buff类型列表
    public static List<int> RestrictionBuffTypeTb { get { return restrictionBuffTypeTb; } }

    private static List<int> floatBuffTypeTb = new List<int>(); //禁飞Buff类型列表
    public static List<int> FloatBuffTypeTb { get { return floatBuffTypeTb; } }

    /// <summary>
    /// Filled only by createCommonSubJumplengthPerBuff, whose buff carries only the hero-47
    /// controller hook; the jump reduction itself is just the stored Effect value.
    /// </summary>
    private static List<int> subJumpLengthPerBuffTypeTb = new List<int>(); //减少跳跃buff列表
    public static List<int> SubJumpLengthPerBuffTypeTb { get { return subJumpLengthPerBuffTypeTb; } }

    /// <summary>
    /// Filled only by createCommonNormalStrongXYMovementBuff, which is also the factory that
    /// suspends gravity through MBody directly instead of through setGravitySacel.
    /// </summary>
    private static List<int> normalStrongXYMovementBuffTypeTb = new List<int>(); //正常强制移动(XY)Buff类型列表
    public static List<int> NormalStrongXYMovementBuffTypeTb { get { return normalStrongXYMovementBuffTypeTb; } }

    /// <summary>
    /// Unlike most lists this one is filled inside the silence buff's start delegate, so a silence
    /// id is absent here until a buff of that id has actually started at least once.
    /// </summary>
    private static List<int> silenceBuffTypeTb = new List<int>(); //沉默型Buff列表
    public static List<int> SilenceBuffTypeTb { get { return silenceBuffTypeTb; } }

    private static List<int> transfigurationBuffTypeTb = new List<int>(); //变身Buff列表
    public static List<int> TransfigurationBuffTypeTb { get { return transfigurationBuffTypeTb; } }

    /// <summary>
    /// Filled by createCommonAttractBuff and createOtherNormalBuffTypeBuff, the two factories whose
    /// ids count as ordinary (not strong) control.
    /// </summary>
    private static List<int> otherNormalCtrlBuffTypeTb = new List<int>(); //其它普通控制Buff列表
    public static List<int> OtherNormalCtrlBuffTypeTb { get { return otherNormalCtrlBuffTypeTb; } }

    /// <summary>
    /// Receives ids from the horizontal forced-move factory unconditionally and from the vertical
    /// and combined ones whenever their parameters do not select the fall-to-ground case.
    /// </summary>
    private static List<int> beatBackBuffTypeTb = new List<int>(); //击退Buff列表
    public static List<int> BeatBackBuffTypeTb { get { return beatBackBuffTypeTb; } }

    /// <summary>
    /// Receives ids from the vertical mover when effect is negative, and from both combined movers
    /// when effect is zero and the vertical value is negative; otherwise those ids go to the
    /// beat-back list instead.
    /// </summary>
    private static List<int> fallToTheGroundBuffTypeTb = new List<int>(); //击倒Buff列表
    public static List<int> FallToTheGroundBuffTypeTb { get { return fallToTheGroundBuffTypeTb; } }    

    /// <summary>
    /// One id, 105607, is built by createCommonSubBloodPerBuff like any other but is never added
    /// here, so membership checks on this list will not see that buff.
    /// </summary>
    private static List<int> subBloodPerBuffTypeTb = new List<int>();  //持续性百分比扣血Buff列表
    public static List<int> SubBloodPerBuffTypeTb { get => subBloodPerBuffTypeTb; }

    private static List<int> subBloodBuffTypeTb = new List<int>();  //持续性扣血Buff列表
    public static List<int> SubBloodBuffTypeTb { get => subBloodBuffTypeTb; }

    /// <summary>
    /// Declared as a public field rather than behind a getter, so callers can replace the list
    /// object itself, not only its contents.
    /// </summary>
    public static List<int> SubRecoveryHpBuffTypeTb = new List<int>();   //扣减回血Buff列表

    private static List<int> attackComedownPerBuffTypeTb = new List<int>(); //降低攻速Buff列表
    public static List<int> AttackComedownPerBuffTypeTb { get { return attackComedownPerBuffTypeTb ; } }

    private static List<int> subAttackSpeedBuffTypeTb = new List<int>(); //减少攻速Buff列表
    public static List<int> SubAttackSpeedBuffTypeTb { get { return subAttackSpeedBuffTypeTb ; } }

    private static List<int> badSummonedBuffTypeTb = new List<int>(); //劣势召唤Buff列表
    public static List<int> BadSummonedBuffTypeTb { get { return badSummonedBuffTypeTb ; } }

    private static List<int> addBloodBuffTypeTb = new List<int>(); //加血buff类型列表
    public static List<int> AddBloodBuffTypeTb { get { return addBloodBuffTypeTb; } }

    private static List<int> addBloodPerBuffTypeTb = new List<int>(); //加血百分比buff类型列表
    public static List<int> AddBloodPerBuffTypeTb { get { return addBloodPerBuffTypeTb; } }

    private static List<int> addLostBloodPerBuffTypeTb = new List<int>(); //加损失血量百分比buff类型列表
    public static List<int> AddLostBloodPerBuffTypeTb { get { return addLostBloodPerBuffTypeTb; } }

    private static List<int> addKangxingBuffTypeTb = new List<int>(); //增加抗性buff类型列表
    public static List<int> AddKangxingBuffTypeTb { get { return addKangxingBuffTypeTb; } }

    private static List<int> speedComeupBuffTypeTb = new List<int>(); //加速Buff类型列表
    public static List<int> SpeedComeupBuffTypeTb { get { return speedComeupBuffTypeTb; } }

    /// <summary>
    /// This and the next three lists are the ones checkIsNormalOrSkillAtkAddBlood scans to decide
    /// whether a hero currently heals on hit.
    /// </summary>
    private static List<int> addBloodPerByNormalAtkBuffTypeTb = new List<int>(); //普通攻击回血百分比Buff类型列表
    public static List<int> AddBloodPerByNormalAtkBuffTypeTb { get { return addBloodPerByNormalAtkBuffTypeTb; } }

    private static List<int> addBloodNumByNormalAtkBuffTypeTb = new List<int>(); //普通攻击回血Buff类型列表
    public static List<int> AddBloodNumByNormalAtkBuffTypeTb { get { return addBloodNumByNormalAtkBuffTypeTb; } }  

    private static List<int> addBloodPerBySkillAtkBuffTypeTb = new List<int>(); //技能攻击回血百分比Buff类型列表
    public static List<int> AddBloodPerBySkillAtkBuffTypeTb { get { return addBloodPerBySkillAtkBuffTypeTb; } }

    private static List<int> addBloodNumBySkillAtkBuffTypeTb = new List<int>(); //技能攻击回血Buff类型列表
    public static List<int> AddBloodNumBySkillAtkBuffTypeTb { get { return addBloodNumBySkillAtkBuffTypeTb; } }

    private static List<int> addAttackSpeedBuffTypeTb = new List<int>(); //增加攻速Buff类型列表
    public static List<int> AddAttackSpeedBuffTypeTb { get { return addAttackSpeedBuffTypeTb; } }

    private static List<int> normalAtkReboundBuffTypeTb = new List<int>(); //普通攻击反弹Buff类型列表
    public static List<int> NormalAtkReboundBuffTypeTb { get { return normalAtkReboundBuffTypeTb; } }

    private static List<int> normalAtkPenetrateBuffTypTb = new List<int>(); //普通攻击穿透Buff类型列表
    public static List<int> NormalAtkPenetrateBuffTypTb { get { return normalAtkPenetrateBuffTypTb; } }

    private static List<int> normalAtkCritBuffTypeTb = new List<int>(); //普通攻击暴击Buff类型列表
    public static List<int> NormalAtkCritBuffTypeTb { get { return normalAtkCritBuffTypeTb; } }

    private static List<int> voidSkillDamageBuffTypeTb = new List<int>(); //无法造成技能伤害Buff类型列表
    public static List<int> VoidSkillDamageBuffTypeTb { get { return voidSkillDamageBuffTypeTb; } }

    private static List<int> voidNormalDamageBuffTypeTb = new List<int>(); //无法正常伤害Buff类型列表
    public static List<int> VoidNormalDamageBuffTypeTb { get { return voidNormalDamageBuffTypeTb; } }

    private static List<int> voidControlBuffTypeTb = new List<int>(); //无法造成控制Buff类型列表
    public static List<int> VoidControlBuffTypeTb { get { return voidControlBuffTypeTb; } }

    private static List<int> voidTransfigurationControlBuffTypeTb = new List<int>(); //无法变身控制Buff类型列表
    public static List<int> VoidTransfigurationControlBuffTypeTb { get { return voidTransfigurationControlBuffTypeTb; } }

    private static List<int> voidBeatBackBuffTypeTb = new List<int>(); //无法击退Buff类型列表
    public static List<int> VoidBeatBackBuffTypeTb { get { return voidBeatBackBuffTypeTb; } }

    /// <summary>
    /// Public field filled by createCommonSubDamagePerBuff; like the other public-field lists it
    /// can be reassigned from outside.
    /// </summary>
    public static List<int> SubDamagePerBuffTypeTb = new List<int>(); //降低伤害Buff类型列表

    private static List<int> attackComeupPerBuffTypeTb = new List<int>(); //升高攻速Buff类型列表
    public static List<int> AttackComeupPerBuffTypeTb { get { return attackComeupPerBuffTypeTb; } }

    private static List<int> addAdPenPerBuffTypeTb = new List<int>(); //增加物理穿透百分比Buff类型列表
    public static List<int> AddAdPenPerBuffTypeTb { get { return addAdPenPerBuffTypeTb; } }

    private static List<int> addAdPenNumBuffTypeTb = new List<int>(); //增加物理穿透固定值Buff类型列表
    public static List<int> AddAdPenNumBuffTypeTb { get { return addAdPenNumBuffTypeTb; } }

    private static List<int> addApPenPerBuffTypeTb = new List<int>(); //增加法术穿透百分比Buff类型列表
    public static List<int> AddApPenPerBuffTypeTb { get { return addApPenPerBuffTypeTb; } }

    private static List<int> addApPenNumBuffTypeTb = new List<int>(); //增加法术穿透固定值Buff类型列表
    public static List<int> AddApPenNumBuffTypeTb { get { return addApPenNumBuffTypeTb; } }

    private static List<int> addToughnessPerBuffTypeTb = new List<int>(); //增加韧性Buff类型列表
    public static List<int> AddToughnessPerBuffTypeTb { get { return addToughnessPerBuffTypeTb; } }

    private static List<int> subCritDamagePerBuffTypeTb = new List<int>(); //降低暴击伤害Buff类型列表
    public static List<int> SubCritDamagePerBuffTypeTb { get { return subCritDamagePerBuffTypeTb; } }

    /// <summary>
    /// Besides being filled at construction, this list is read by the minimap buff's own end
    /// delegate to see whether another view buff still holds the target revealed.
    /// </summary>
    private static List<int> showViewMiniMapBuffTypeTb = new List<int>(); //显示视野小地图Buff类型列表
    public static List<int> ShowViewMiniMapBuffTypeTb { get { return showViewMiniMapBuffTypeTb; } }

    private static List<int> addCritRateBuffTypeTb = new List<int>(); //增加暴击概率Buff类型列表
    public static List<int> AddCritRateBuffTypeTb { get { return addCritRateBuffTypeTb; } }

    private static List<int> endSingSkillByAtkBuffTypeTb = new List<int>(); //打断技能吟唱Buff类型列表
    public static List<int> EndSingSkillByAtkBuffTypeTb { get { return endSingSkillByAtkBuffTypeTb; } }

    private static List<int> singSkillBuffTypeTb = new List<int>(); //技能吟唱Buff类型列表
    public static List<int> SingSkillBuffTypeTb { get { return singSkillBuffTypeTb; } }

 
    //--------------------弱控制产生debuff的概率Buff类型表--------------------//
    public static List<int> VoidDizzinessProbabilityBuffTypeTb = new List<int>();   //眩晕
    /// <summary>
    /// This group is filled by createCommonVoidBadBuffProbabilityBuff, whose val argument picks the
    /// list: 1 dizziness, 2 restriction, 3 jump length, 4 silence, 5 slow, 6 attack speed, 8
    /// transfiguration, 9 bad summon, 10 beat back, 11 float, 12 fall; no case uses 7.
    /// </summary>
    public static List<int> VoidRestrictionProbabilityBuffTypeTb = new List<int>();   //禁足
    public static List<int> VoidSilenceProbabilityBuffTypeTb = new List<int>();   //沉默
    public static List<int> VoidSubJumpLengthProbabilityBuffTypeTb = new List<int>();   //跳跃长度
    public static List<int> VoidSpeedComedownProbabilityBuffTypeTb = new List<int>();   //减速
    public static List<int> VoidSubAttackSpeedProbabilityBuffTypeTb = new List<int>();   //攻速
    public static List<int> VoidTransfigurationProbabilityBuffTypeTb = new List<int>();   //变身
    public static List<int> VoidBadSummonedProbabilityBuffTypeTb = new List<int>();   //劣势召唤
    public static List<int> VoidBeatBackProbabilityBuffTypeTb = new List<int>();   //击退
    public static List<int> VoidfloatProbabilityBuffTypeTb = new List<int>();   //禁飞
    public static List<int> VoidFallToTheGroundBuffTypeTb = new List<int>();   //击倒

    //--------------------伤害增加debuff的类型表--------------------//
    public static List<int> AddDamageTakeDizzinessBuffTypeTb = new List<int>();   //眩晕
    /// <summary>
    /// Filled by createCommonAddDamageTakeBadBuffBuff using the same val numbering as the
    /// probability group above, including the absent value 7.
    /// </summary>
    public static List<int> AddDamageTakeRestrictionBuffTypeTb = new List<int>();   //禁足
    public static List<int> AddDamageTakeSubJumpLengthBuffTypeTb = new List<int>();   //跳跃长度
    public static List<int> AddDamageTakeSilenceBuffTypeTb = new List<int>();   //沉默
    public static List<int> AddDamageTakeSpeedComedownBuffTypeTb = new List<int>();   //减速
    public static List<int> AddDamageTakeSubAttackSpeedBuffTypeTb = new List<int>();   //攻速
    public static List<int> AddDamageTakeTransfigurationBuffTypeTb = new List<int>();   //变身
    public static List<int> AddDamageTakeBadSummonedBuffTypeTb = new List<int>();   //劣势召唤
    public static List<int> AddDamageTakeBeatBackBuffTypeTb = new List<int>();   //击退
    public static List<int> AddDamageTakeFloatBuffTypeTb = new List<int>();   //禁飞
    public static List<int> AddDamageFallToTheGroundBuffTypeTb = new List<int>();   //击倒

    //--------------------根据目标性别增加伤害的类型表--------------------//
    public static List<int> AddDamageToManBuffTypeTb = new List<int>();   //对男性
    /// <summary>
    /// Filled by createCommonAddDamageToSexBuff, where val 0 selects the first list and val 1 this
    /// one; other values register nothing.
    /// </summary>
    public static List<int> AddDamageToWomanBuffTypeTb = new List<int>();   //对女性

    //--------------------在战斗类型上增伤的类型表--------------------//
    public static List<int> AddDamageOnOneVsAllBuffTypeTb = new List<int>();   //多杀
    /// <summary>
    /// Filled by createCommonAddDamageOnBattleTypeBuff; its val codes are 2 through 7, 9 and 20,
    /// one per list in declaration order, and any other value registers nothing.
    /// </summary>
    public static List<int> AddDamageOnOneVsOneBuffTypeTb = new List<int>();   //单挑
    public static List<int> AddDamageOn5Vs5TowerBuffTypeTb = new List<int>();   //塔楼
    public static List<int> AddDamageOnStrongHoleBuffTypeTb = new List<int>();   //据点
    public static List<int> AddDamageOnCarryFlagBuffTypeTb = new List<int>();   //旗子
    public static List<int> AddDamageDestroyBuffTypeTb = new List<int>();   //沉船
    public static List<int> AddDamageOnOreCarBuffTypeTb = new List<int>();   //矿车
    public static List<int> AddDamageOnEscapeBuffTypeTb = new List<int>();   //逃生

    //--------------------对什么类型英雄增伤的类型表--------------------//
    public static List<int> AddDamageToHarmTypeBuffTypeTb = new List<int>();   //伤害型
    /// <summary>
    /// Filled by createCommonAddDamageToHeroTypeBuff with val 1 to 4 in declaration order.
    /// </summary>
    public static List<int> AddDamageToRecoveryTypeBuffTypeTb = new List<int>();   //治疗型
    public static List<int> AddDamageToTankTypeBuffTypeTb = new List<int>();   //扛伤型
    public static List<int> AddDamageToControlTypeBuffTypeTb = new List<int>();   //控制型

    //--------------------伤害将会减免的debuff的类型表--------------------//
    public static List<int> SubDamageTakeDizzinessBuffTypeTb = new List<int>();   //眩晕
    /// <summary>
    /// Mirror of the damage-taken-increase group, filled by createCommonSubDamageTakeBadBuffBuff
    /// with the same val codes 1 to 6 and 8 to 12.
    /// </summary>
    public static List<int> SubDamageTakeRestrictionBuffTypeTb = new List<int>();   //禁足
    public static List<int> SubDamageTakeSubJumpLengthBuffTypeTb = new List<int>();   //跳跃长度
    public static List<int> SubDamageTakeSilenceBuffTypeTb = new List<int>();   //沉默
    public static List<int> SubDamageTakeSpeedComedownBuffTypeTb = new List<int>();   //减速
    public static List<int> SubDamageTakeSubAttackSpeedBuffTypeTb = new List<int>();   //攻速
    public static List<int> SubDamageTakeTransfigurationBuffTypeTb = new List<int>();   //变身
    public static List<int> SubDamageTakeBadSummonedBuffTypeTb = new List<int>();   //劣势召唤
    public static List<int> SubDamageTakeBeatBackBuffTypeTb = new List<int>();   //击退
    public static List<int> SubDamageTakeFloatBuffTypeTb = new List<int>();   //禁飞
    public static List<int> SubDamageFallToTheGroundBuffTypeTb = new List<int>();   //击倒

    //--------------------根据目标性别减免伤害的类型表--------------------//
    public static List<int> SubDamageFromManBuffTypeTb = new List<int>();   //对男性
    /// <summary>
    /// Filled by createCommonSubDamageToSexBuff with val 0 for the first list and 1 for this one.
    /// </summary>
    public static List<int> SubDamageFromWomanBuffTypeTb = new List<int>();   //对女性

    //--------------------在战斗类型上减免的类型表--------------------//
    public static List<int> SubDamageOnOneVsAllBuffTypeTb = new List<int>();   //多杀
    /// <summary>
    /// Filled by createCommonSubDamageOnBattleTypeBuff with the same val codes 2 to 7, 9 and 20 as
    /// its damage-increase counterpart.
    /// </summary>
    public static List<int> SubDamageOnOneVsOneBuffTypeTb = new List<int>();   //单挑
    public static List<int> SubDamageOn5Vs5TowerBuffTypeTb = new List<int>();   //塔楼
    public static List<int> SubDamageOnStrongHoleBuffTypeTb = new List<int>();   //据点
    public static List<int> SubDamageOnCarryFlagBuffTypeTb = new List<int>();   //旗子
    public static List<int> SubDamageDestroyBuffTypeTb = new List<int>();   //沉船
    public static List<int> SubDamageOnOreCarBuffTypeTb = new List<int>();   //矿车
    public static List<int> SubDamageOnEscapeBuffTypeTb = new List<int>();   //逃生

    //--------------------对什么类型英雄减免的类型表--------------------//
    public static List<int> SubDamageFromHarmTypeBuffTypeTb = new List<int>();   //伤害型
    /// <summary>
    /// Filled by createCommonSubDamageToHeroTypeBuff with val 1 to 4 in declaration order.
    /// </summary>
    public static List<int> SubDamageFromRecoveryTypeBuffTypeTb = new List<int>();   //治疗型
    public static List<int> SubDamageFromTankTypeBuffTypeTb = new List<int>();   //扛伤型
    public static List<int> SubDamageFromControlTypeBuffTypeTb = new List<int>();   //控制型

    //--------------------通过攻击打断的Buff概率表--------------------//
    public static List<int> BreakHuDunProbabilityByAtkBuffTypeTb = new List<int>();   //护盾
    /// <summary>
    /// Filled by createCommonAddBuffToBadByAtk: val 50 goes to the list above and val 51 to this
    /// one.
    /// </summary>
    public static List<int> SubRecoveryEffectByAtkBuffTypeTb = new List<int>();   //减少治疗效果

    //--------------------根据抗性产生debuff的概率Buff类型表--------------------//
    public static List<int> VoidDeadProbabilityBuffTypeTb = new List<int>();   //秒杀
    //--------------------减少受治疗的类型表--------------------//
    public static List<int> CounteractEnemySubDamageBuffTypeTb = new List<int>();   //反弹敌方的伤害（修正为降低敌方的治疗效果）
    //--------------------增加治疗的类型表--------------------//
    public static List<int> AddRecoveryEffectBuffTypeTb = new List<int>();   //增加治疗效果

    /// <summary>
    /// Builds the control-and-damage immunity buff: Effect is fixed at 1 and Time falls back to 3
    /// seconds when param.time is zero or negative, so a param with time 0 yields a 3-second buff.
    /// The val argument is accepted but not read.
    /// </summary>
    public static BuffBase createCommonVoidControlAndDamageBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //弱控制，无敌
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);

        if (!voidControlAndDamageBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidControlAndDamageBuffTypeTb.Add((int)(_buffBase.Type));
        }

        // Start only acts when both heroes exist and the target is alive; it still returns true
        // otherwise, so the buff proceeds with no visual.
        _buffBase.startFunc = delegate
        {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // The previous visual under this key is returned to the pool and removed first;
                // Dictionary.Add throws on an existing key, and re-applying the buff would
                // otherwise also leave the old object orphaned.
                if (toHero.buffManager.NewBuffObject.ContainsKey("VoidControlAndDamageBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["VoidControlAndDamageBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("VoidControlAndDamageBuff");
                }
                // A visual is spawned only when the source hero's id is 56, with skin 152 choosing
                // an alternate resource; for any other source the old visual is still cleared but
                // nothing replaces it.
                if ((int)fromHero.HeroId == 56) //吕布
                {
                    string a = "Effect_wudi_Angel150";
                    if (fromHero.SkinId == 152)
                    {
                        a = "Effect_wudi_Angel152";
                    }
                    var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                    _gameObject.transform.parent = toHero.rotateNode;
                    Vector3 _v3 = _gameObject.transform.localPosition;
                    // The effect is centred horizontally on the rotate node and lifted 0.25 units;
                    // only x and y are overwritten, so z keeps whatever the pooled object came
                    // with.
                    _v3.x = 0;
                    _v3.y = 0.25f;
                    _gameObject.transform.localPosition = _v3;
                    toHero.buffManager.NewBuffObject.Add("VoidControlAndDamageBuff", _gameObject);
                }

            }

            return true;
        };

        // End does not require a living target; the Unity object check on toHero only skips
        // cleanup when the hero object is gone, so a dead hero still loses the visual.
        _buffBase.endFunc = delegate {

            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("VoidControlAndDamageBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["VoidControlAndDamageBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("VoidControlAndDamageBuff");
                }

                // Set on every end of this buff, whether or not a visual existed, so the body's
                // contact state is re-evaluated once immunity lapses.
                toHero.MBody.BContactBeginRecheck = true;
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the stun buff with Effect 1 and a 1-second fallback when param.time is zero or
    /// negative; the stored time is otherwise param.time unchanged.
    /// </summary>
    public static BuffBase createCommonDizzinessBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //眩晕
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 1);
        _buffBase.Type = (ObscuredInt)param.id;

        if (!dizzinessBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            dizzinessBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate
        {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // The debuff-start event is sent before the visual is built, so listeners see it
                // even if effect creation below fails.
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));
                if (toHero.buffManager.NewBuffObject.ContainsKey("DizzinessBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["DizzinessBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("DizzinessBuff");
                }

                // param.resStr overrides the default stun visual only when it is non-null; an
                // empty string would still replace it.
                string a = "effect_xuanyun";
                if (param.resStr != null)
                {
                    a = param.resStr;
                }
                var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                _gameObject.transform.parent = toHero.rotateNode;
                // The default visual sits 1.0 above the node; any custom resource is placed at 0.
                // Example: resStr null gives y = 1.0, resStr set to another name gives y = 0.
                Vector3 _v3 = new Vector3(0, 1.0f, 0);
                if (a != "effect_xuanyun")
                {
                    _v3.y = 0.0f;
                }
                _gameObject.transform.localPosition = _v3;
                // Only x and y scale are forced to 2, keeping the pooled object's z scale.
                Vector3 _v31 = _gameObject.transform.localScale;
                _v31.x = 2;
                _v31.y = 2;
                _gameObject.transform.localScale = _v31;
                // The object is renamed to its resource name so it can be identified under the
                // rotate node.
                _gameObject.name = a;
                toHero.buffManager.NewBuffObject.Add("DizzinessBuff", _gameObject);

                // Movement is switched off at stun start; nothing in this buff turns it back on at
                // the end, so the hero stays still until other input restarts it.
                toHero.setMoving(false,0);
                // For a target with hero id 47 the source hero is handed to its controller while
                // the control lasts; the matching end branch hands it null.
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }

            return true;
        };
        // A re-application only re-sends the start event; the visual and the stop from the first
        // start are left as they are.
        _buffBase.reStartFunc = delegate { 
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));

            }
            return true; };
        // End frees the visual before sending the debuff-end event, then restores input only when
        // the target is the local player.
        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("DizzinessBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["DizzinessBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("DizzinessBuff");
                }

                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail(toHero.Uid, _buffBase)));
                // keyCanTouch entries 1 and 2 are re-enabled for the local player's own hero only;
                // other heroes' buffs never touch this shared input state.
                if (toHero.Uid == AppDelegate.UID)
                {
                    HeroManger.Instance.keyCanTouch[1] = true;
                    HeroManger.Instance.keyCanTouch[2] = true;
                }
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }
            
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the shackle buff with Effect 1; Time is param.time with no fallback, so a zero time
    /// gives a zero-length buff. Uses the same visual selection and placement rules as the stun
    /// buff.
    /// </summary>
    public static BuffBase createCommonShackleBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //禁锢
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Type = (ObscuredInt)param.id;

        if (!shackleBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            shackleBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate
        {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("ShackleBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["ShackleBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("ShackleBuff");
                }

                string a = "effect_xuanyun";
                if (param.resStr != null)
                {
                    a = param.resStr;
                }
                var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                _gameObject.transform.parent = toHero.rotateNode;
                Vector3 _v3 = new Vector3(0, 1.0f, 0);
                if (a != "effect_xuanyun")
                {
                    _v3.y = 0.0f;
                }
                _gameObject.transform.localPosition = _v3;
                Vector3 _v31 = _gameObject.transform.localScale;
                _v31.x = 2;
                _v31.y = 2;
                _gameObject.transform.localScale = _v31;
                _gameObject.name = a;
                toHero.buffManager.NewBuffObject.Add("ShackleBuff", _gameObject);

                // Velocity is zeroed, movement stopped and gravity scale set to 0, which together
                // hold the target at its current position even in mid-air.
                toHero.setVelocity(Vector2.zero);
                toHero.setMoving(false,0);
                toHero.setGravitySacel(0.0f);

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("ShackleBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["ShackleBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("ShackleBuff");
                }

                // As with stun, input keys 1 and 2 are re-enabled only for the local player's
                // hero.
                if (toHero.Uid == AppDelegate.UID)
                {
                    HeroManger.Instance.keyCanTouch[1] = true;
                    HeroManger.Instance.keyCanTouch[2] = true;
                }

                // Gravity is set back to exactly 1 rather than to any scale the hero had before
                // the shackle.
                toHero.setGravitySacel(1);

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a forced horizontal push. Effect is the x velocity to apply, Time falls back to 1
    /// when not positive, and both heroes are stored on the buff. The id is always registered as
    /// both strong control and beat back.
    /// </summary>
    public static BuffBase createCommonStrongXMovementBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //强制水平和竖直移动
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = param.time > 0 ? (ObscuredFloat)param.time : (ObscuredFloat)1;
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!otherStrongCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherStrongCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }
        if (!beatBackBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            beatBackBuffTypeTb.Add((int)(_buffBase.Type));
        }

        // Start has no null or alive guard, so it assumes toHero is valid when the buff manager
        // runs it.
        _buffBase.startFunc = delegate
        {
            // Stop is raised for the duration and cleared at end; the target's own movement is
            // expected to respect it while the push runs.
            toHero.Stop = true;
            toHero.setVelocityX(param.effect);
            // The y velocity is set to the small positive value 0.001 instead of exactly zero.
            toHero.setVelocityY(0.001f);

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            // End clears Stop and zeroes both velocity components, so any motion the hero had
            // before the push is not restored.
            toHero.Stop = false;
            toHero.setVelocity(new Vector2(0f, 0f));

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a forced vertical move: Effect is the y velocity, Time falls back to 1, and both
    /// heroes are stored. The sign of param.effect decides the category: -5 registers as fall to
    /// ground, while 5 or 0 registers as beat back.
    /// </summary>
    public static BuffBase createCommonStrongYMovementBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //强制竖直移动
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = param.time > 0 ? (ObscuredFloat)param.time : (ObscuredFloat)1;
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!otherStrongCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherStrongCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }
        if (param.effect < 0)
        {
            if (!fallToTheGroundBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                fallToTheGroundBuffTypeTb.Add((int)(_buffBase.Type));
            }
        }
        else
        {
            if (!beatBackBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                beatBackBuffTypeTb.Add((int)(_buffBase.Type));
            }
        }

        _buffBase.startFunc = delegate
        {
            toHero.Stop = true;
            // Horizontal velocity is zeroed so the move is purely vertical at the instant it
            // starts.
            toHero.setVelocityX(0.0f); 
            toHero.setVelocityY(param.effect);

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            toHero.Stop = false;
            toHero.setVelocity(new Vector2(0f, 0f));

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a forced move on both axes with x from param.effect and y from val; Time is taken
    /// raw. Category example: effect 0 with val -3 counts as fall to ground, effect 0 with val 0 or
    /// effect 2 with val -3 counts as beat back.
    /// </summary>
    public static BuffBase createCommonStrongXYMovementBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //强制水平和竖直移动，收方可以自主改变XY的方向
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Type = (ObscuredInt)param.id;

        if (!otherStrongCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherStrongCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }
        if (param.effect == 0 && val < 0)
        {
            if (!fallToTheGroundBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                fallToTheGroundBuffTypeTb.Add((int)(_buffBase.Type));
            }
        } else {
            if (!beatBackBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                beatBackBuffTypeTb.Add((int)(_buffBase.Type));
            }
        }

        _buffBase.startFunc = delegate
        {
            toHero.Stop = true;
            // Both components are written at once from the captured param.effect and val, so the
            // direction is fixed at creation time.
            toHero.setVelocity(new Vector2(param.effect, val));

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            // End clears Stop and sets velocity to zero, the same reset as the single-axis movers.
            toHero.Stop = false;
            toHero.setVelocity(new Vector2(0f, 0f)); 

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a generic strong-control marker with Effect 1 and raw Time; its only behaviour is
    /// registration plus the hero-47 controller hook on start and end.
    /// </summary>
    public static BuffBase createOtherStrongControlBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //其它强控制
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;

        if (!otherStrongCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherStrongCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate
        {
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the slow buff. Effect falls back to 0.5 and Time to 3 when the param values are not
    /// positive, so effect 0 and time 0 give a 0.5 slow for 3 seconds.
    /// </summary>
    public static BuffBase createCommonSpeedComedownBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //减速
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 0.5f);
        _buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);

        if (!speedComedownBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            speedComedownBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // The debuff-start event precedes visual creation, matching the stun and
                // restriction buffs.
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));

                if (toHero.buffManager.NewBuffObject.ContainsKey("SpeedComedownBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["SpeedComedownBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("SpeedComedownBuff");
                }

                // Visual and height depend on the source hero: id 19 uses one of two effects
                // depending on skin 90, id 82 uses its own effect at y 0.3, and any other source
                // gets the default effect at y -0.6.
                string a = "effect_jiansu";
                float posY = -0.6f;
                // fromHero is dereferenced here without a further check; the enclosing guard has
                // already required it to be non-null.
                if ((int)fromHero.HeroId == 19) //马超
                {
                    if(fromHero.SkinId == 90) //风影WuShuangMaChao_suit3
                    {
                        posY = -0.5f;
                        a = "effect_mabi_90";
                    }
                    else
                    {
                        posY = -0.4f;
                        a = "effect_mabi";
                    }
                }
                else if ((int)fromHero.HeroId == 82) //李白
                {
                    a = "Effect_beSkill_libai240";
                    posY = 0.3f;
                }
                var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                _gameObject.transform.parent = toHero.rotateNode;
                Vector3 _v3 = _gameObject.transform.localPosition;
                _v3.x = 0;
                _v3.y = posY;
                _gameObject.transform.localPosition = _v3;
                Vector3 _v31 = _gameObject.transform.localScale;
                _v31.x = 2;
                _v31.y = 2;
                _gameObject.transform.localScale = _v31;
                _gameObject.name = a;
                toHero.buffManager.NewBuffObject.Add("SpeedComedownBuff", _gameObject);

                // setMoving(true, 0) is only called when the target is already moving, so a
                // standing hero is not set in motion by the slow.
                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }

            return true;
        };
        // Re-application only repeats the start event and does not reposition or rebuild the
        // visual.
        _buffBase.reStartFunc = delegate { 
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));

            }
            return true; };

        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("SpeedComedownBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["SpeedComedownBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("SpeedComedownBuff");
                }

                // The same conditional movement refresh runs at end, so a moving hero picks up its
                // unslowed speed.
                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }

                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail(toHero.Uid, _buffBase)));

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the jump-reduction buff with raw Effect and Time; beyond registration it only runs
    /// the hero-47 controller hook, and only while both heroes exist and the target is alive.
    /// </summary>
    public static BuffBase createCommonSubJumplengthPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //减少跳跃Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = (ObscuredFloat)param.time;

        if (!subJumpLengthPerBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            subJumpLengthPerBuffTypeTb.Add((int)(_buffBase.Type));
        }
        
        _buffBase.startFunc = delegate { 
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }
            return true;
        };

        // End uses the Unity object check on toHero, so the hook is cleared even if the target
        // died during the buff.
        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the restriction buff with Effect 1 and a 3-second fallback time.
    /// </summary>
    public static BuffBase createCommonRestrictionBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //禁足
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);

        if (!restrictionBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            restrictionBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));
                if (toHero.buffManager.NewBuffObject.ContainsKey("RestrictionBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["RestrictionBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("RestrictionBuff");
                }

                // The restriction visual is fixed, placed 0.6 below the node and scaled 2 on x and
                // y while keeping its own z scale.
                var _gameObject = SingtonMgr.effectFactory.createEffect("effect_jingu");
                _gameObject.transform.parent = toHero.rotateNode;
                _gameObject.transform.localPosition = new Vector3(0, -0.6f, 0);
                _gameObject.transform.localScale = new Vector3(2, 2, _gameObject.transform.localScale.z);

                // Movement is stopped and speed reset before the visual is registered, so the
                // target is halted on the same start call.
                toHero.setMoving(false, 0);
                toHero.resetXYSpeed(); 
                toHero.buffManager.NewBuffObject.Add("RestrictionBuff", _gameObject);
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }
            return true;
        };
        _buffBase.reStartFunc = delegate { 
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail(toHero.Uid, _buffBase)));
            }
            return true; };
        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("RestrictionBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["RestrictionBuff"]);                    
                    toHero.buffManager.NewBuffObject.Remove("RestrictionBuff");
                }

                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail(toHero.Uid, _buffBase)));

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the float-prevention buff with Effect 1 and raw Time; it resets speed, stops movement
    /// and sets gravity scale to 0 while active.
    /// </summary>
    public static BuffBase createCommonFloatBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //禁飞
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)param.time;

        if (!floatBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            floatBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate
        {
            if (fromHero != null && toHero != null && toHero.Alive)
            {                
                toHero.resetXYSpeed(); 
                toHero.setMoving(false,0);

                toHero.setGravitySacel(0);

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero) ;
                    }
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            if (toHero)
            {
                // Gravity is restored to exactly 1 at end, as in the shackle buff.
                toHero.setGravitySacel(1);

                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(null);
                    }
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a pull toward attractPos. EffectTime 0.01 makes the tick delegate the part that moves
    /// the hero; start and end only handle the hero-47 hook and leftover velocity.
    /// </summary>
    public static BuffBase createCommonAttractBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, Vector2 attractPos) //引力移动类型Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.EffectTime = (ObscuredFloat)0.01f;

        if (!otherNormalCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherNormalCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate
        {
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };

        // The variable is shared by every tick of this buff but overwritten from the hero's
        // current velocity at the start of each tick, so only the per-tick change below matters.
        Vector2 velocity = Vector2.zero;   //直接加速度设置，不能累加速度，累加会导致后面的越加越大
        _buffBase.effectFunc = delegate
        {
            if (toHero.Alive)
            {
                velocity = toHero.getVelocity();

                // Within 0.2 units of the target point the hero is brought to rest instead of
                // being pushed past it.
                if(Vector2.Distance(toHero.getRPosition(), attractPos) <= 0.2f)
                {
                    velocity = Vector2.zero;
                }
                else
                {
                    // The x component is nudged by 0.5 per tick on top of the hero's current x
                    // velocity. Example: hero at x 3, point at x 1, current vx -1 gives vx -1.5
                    // after one tick and -2.0 after the next.
                    if (toHero.getRPositionX() > attractPos.x)
                    {
                        velocity.x += -50 * 0.01f;
                    }
                    else
                    {
                        velocity.x += 50 * 0.01f;
                    }

                    // The y component is not accumulated; it is overwritten to 8 or -8 toward the
                    // point on every tick.
                    if (toHero.getRPositionY() > attractPos.y)
                    {
                        velocity.y = -800 * 0.01f;
                    }
                    else
                    {
                        velocity.y = 800 * 0.01f;
                    }
                }               
                toHero.setVelocity(velocity);
            }
            // The battle report line is written on every tick, including ticks where the target is
            // no longer alive and no velocity was set.
            SingtonMgr.gameManager.battleReport.addReport(toHero.RUid.ToString(),
                "AttractBuffEffect : x:" + toHero.getRPositionX() +
                " y:" + toHero.getRPositionY() +
                " vecX:" + toHero.getVelocity().x +
                " vecY:" + toHero.getVelocity().y +
                " attractPosX" + attractPos.x +
                " attractPosY" + attractPos.y);

            return true;
        };

        _buffBase.endFunc = delegate
        {
            // At end only x velocity is cleared, and only if the hero is not moving under its own
            // control; the y velocity from the last tick is left in place.
            if (!toHero.Moving)
            {
                toHero.setVelocityX(0);  
            }
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };

        return _buffBase;
    }

    /// <summary>
    /// Builds the knock-up buff with x velocity from param.effect and y from val, raw Time, and the
    /// same fall-or-beat-back rule as the combined forced mover; it also registers in its own list.
    /// </summary>
    public static BuffBase createCommonNormalStrongXYMovementBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //击飞（水平和垂直方向都有作用力）
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Type = (ObscuredInt)param.id;
    
        if (!normalStrongXYMovementBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            normalStrongXYMovementBuffTypeTb.Add((int)(_buffBase.Type));
        }

        if (param.effect == 0 && val < 0)
        {
            if (!fallToTheGroundBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                fallToTheGroundBuffTypeTb.Add((int)(_buffBase.Type));
            }
        }
        else
        {
            if (!beatBackBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                beatBackBuffTypeTb.Add((int)(_buffBase.Type));
            }
        }

        _buffBase.startFunc = delegate
        {
            // Unlike the forced movers this one sets no Stop flag; it stops voluntary movement,
            // applies the velocity and zeroes gravity directly on MBody so the hero travels in a
            // straight line.
            toHero.setMoving(false,0);
            toHero.setVelocity(new Vector2(param.effect, val ));
            toHero.MBody.GravitySacel = 0;

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate
        {
            // End zeroes velocity and sets gravity back to 1 through the same MBody field.
            toHero.setVelocity(new  Vector2(0f, 0f));
            toHero.MBody.GravitySacel = 1;

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the silence buff with Effect 1 and raw Time; it takes no val argument, and its id
    /// reaches the silence list only when start runs.
    /// </summary>
    public static BuffBase createCommonSilenceBuff(BuffParam param, HeroBase toHero, HeroBase fromHero) //沉默buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Type = (ObscuredInt)param.id;

        _buffBase.startFunc = delegate {
            if (!silenceBuffTypeTb.Contains((int)(_buffBase.Type)))
            {
                silenceBuffTypeTb.Add((int)(_buffBase.Type));
            }
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate {
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }
            return true;
        };
        return _buffBase;
    }
    /// <summary>
    /// Builds the stone transformation: Effect falls back to 1, Time is raw, a 0.1 DelayTime is
    /// set, and both heroes are stored.
    /// </summary>
    public static BuffBase createCommonTransfigurationBuff(BuffParam param, HeroBase toHero, HeroBase fromHero) //石化buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 1);
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.DelayTime = (ObscuredFloat)(0.1f);
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!transfigurationBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            transfigurationBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            // The transformation only applies to a living target whose rotate node has no child
            // named skeleton2.
            if (toHero.Alive && (null == toHero.rotateNode.Find("skeleton2")))
            {
                // The spawned effect is chosen by the source hero's skin: 49, 127 and 228 each
                // select their own resource and any other skin uses the default.
                string a = "effect_jg_skillbz"; //广宗
                if ((int)fromHero.SkinId == 49) //广宗2
                {
                    a = "effect_jg_skillbz2";
                }
                else if ((int)fromHero.SkinId == 127) //张宝127
                {
                    a = "effect_jg_skillbz_127";
                }
                else if ((int)fromHero.SkinId == 228) //广宗228
                {
                    a = "effect_jg_skillbz_228";
                }
                var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                _gameObject.transform.parent = toHero.rotateNode;
                _gameObject.transform.localPosition = new Vector3(0, 0.3f, 0);
                _gameObject.name = a;

                // Seeding Unity's random generator with the current frame makes the pick depend
                // only on the frame number; Random.Range(1, 3) on ints excludes the upper bound,
                // so _stoneId is 1001 or 1002 and the spine becomes skeleton1001 or skeleton1002.
                UnityEngine.Random.seed = AppDelegate.curFrame;
                int _stoneId = 1000 + UnityEngine.Random.Range(1, 3);
                toHero.changeSpine("skeleton" + _stoneId, _stoneId);

                // Heroes of type 2 get the HeroConfig.animas1 animation set while transformed, and
                // their monster set back at end.
                if (toHero.heroType == 2)
                {
                    toHero.setAnimas(HeroConfig.animas1);
                }

                // The idle animation is looped immediately so the new spine does not show a stale
                // animation.
                toHero.SetAnimation(toHero.animas["idleAni"], true);
                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }
                if ((int)toHero.HeroId == 47) //貂蝉
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.SetJCDPController(fromHero);
                    }
                }
            }

            return true;
        };
        // End has no alive guard and always reverts the spine, even if start skipped the change
        // because skeleton2 was present.
        _buffBase.endFunc = delegate {
            toHero.revertSpine();
            // Clearing currentAnimation means the next SetAnimation call does not match the
            // previous animation name.
            toHero.currentAnimation = string.Empty;

            if(toHero.heroType == 2)
            {
                toHero.setAnimas(HeroConfig.monsterAnimas);
            }

            // A living hero resumes idle and has its movement refreshed if moving; a dead one
            // plays idle and then the one-shot death animation so the reverted spine ends in its
            // death pose.
            if (toHero.Alive)
            {
                toHero.SetAnimation(toHero.animas["idleAni"], true);
                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }
            }
            else
            {
                toHero.SetAnimation(toHero.animas["idleAni"], true);
                toHero.SetAnimation(toHero.animas["deathAni"], false);
            }

            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds a generic ordinary-control marker with Effect 1 and raw Time; apart from registration
    /// it only runs the hero-47 controller hook.
    /// </summary>
    public static BuffBase createOtherNormalBuffTypeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //其它普通控制类型的类型
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;

        if (!otherNormalCtrlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            otherNormalCtrlBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate { 
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(fromHero);
                }
            }

            return true;
        };
        _buffBase.endFunc = delegate {
            if ((int)toHero.HeroId == 47) //貂蝉
            {
                HeroController _heroCtrl = toHero as HeroController;
                if (_heroCtrl)
                {
                    _heroCtrl.SetJCDPController(null);
                }
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds percentage damage over time. Defaults are Effect 0.1, Time 3 and EffectTime 1.0 when
    /// the param values are not positive.
    /// </summary>
    public static BuffBase createCommonSubBloodPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //持续性百分比扣血
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 0.1f);
        buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);
        buffBase.EffectTime = (ObscuredFloat)(param.effectTime > 0 ? param.effectTime : 1.0f);

        if (!subBloodPerBuffTypeTb.Contains((int)(buffBase.Type)) && buffBase.Type != 105607) //蛊惑
        {
            subBloodPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // A temporary GameObject with an AttackController carries the hit into the
                // target's normal damage path: it is marked as a skill, owned by the source, and
                // given Effect as PerDamage.
                var attackObj = new GameObject();
                AttackController attackCtrl = attackObj.AddComponent<AttackController>();

                attackCtrl.isSkill = true;
                attackCtrl.setOwner(fromHero);
                attackCtrl.PerDamage = buffBase.Effect;

                toHero.getHurt(attackCtrl);

                // Unity's Destroy is deferred to the end of the frame, so the controller is still
                // intact while getHurt above uses it.
                GameObject.Destroy(attackObj);
                // For source hero id 33 an explosion effect is spawned at the target's world
                // position; it is not parented, so it does not follow the target afterwards.
                if ((int)fromHero.HeroId == 33) //诸葛亮
                {
                    string a = "baozha_jx_skill_84";
                    if (fromHero.SkinId == 86)
                    {
                        a = "baozha_jx_skill_86";
                    }
                    else if (fromHero.SkinId == 188)
                    {
                        a = "baozha_jx_skill188";
                    }
                    var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                    _gameObject.transform.position = toHero.transform.position;
                }
            }

            return true;
        };
        // Each tick calls the start delegate again, so the first hit lands at start and each later
        // tick deals the same hit under the same alive and null checks.
        buffBase.effectFunc = delegate {
            buffBase.startFunc();
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds flat damage over time with Effect 1, Time 3 and EffectTime 1.0 as fallbacks; Effect
    /// here is a damage multiplier rather than a percentage.
    /// </summary>
    public static BuffBase createCommonSubBloodBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //持续性扣血
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 1);
        buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);
        buffBase.EffectTime = (ObscuredFloat)(param.effectTime > 0 ? param.effectTime : 1.0f);

        if (!subBloodBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            subBloodBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                var attackObj = new GameObject();
                AttackController attackCtrl = attackObj.AddComponent<AttackController>();

                // The crit value is computed from the source's attributes on every hit, so each
                // tick of the same buff can roll a different crit result.
                attackCtrl.CritVal = BattleCal.calCritVal(fromHero.getAttrManager());
                attackCtrl.isSkill = true;
                attackCtrl.setOwner(fromHero);
                attackCtrl.DamageMult = buffBase.Effect;

                toHero.getHurt(attackCtrl);
                GameObject.Destroy(attackObj);

                if ((int)fromHero.HeroId == 33) //诸葛亮
                {
                    string a = "baozha_jx_skill_84";
                    if (fromHero.SkinId == 86)
                    {
                        a = "baozha_jx_skill_86";
                    }
                    else if (fromHero.SkinId == 188)
                    {
                        a = "baozha_jx_skill188";
                    }
                    var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                    _gameObject.transform.position = toHero.transform.position;
                }
            }

            return true;
        };

        buffBase.effectFunc = delegate {
            buffBase.startFunc();
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds the healing-reduction buff with raw values, the caller's effectType and both heroes
    /// stored; it has no callbacks.
    /// </summary>
    public static BuffBase createCommonSubRecoveryHpBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int effectType) //扣减回血
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.EffectType = (ObscuredInt)(effectType);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        if (!SubRecoveryHpBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            SubRecoveryHpBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }
    /// <summary>
    /// Builds an attack-speed reduction holding raw Time and Effect; it has no callbacks and keeps
    /// no hero references.
    /// </summary>
    public static BuffBase createCommonAttackComedownPerBuffTypeTb(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //降低攻速
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!attackComedownPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            attackComedownPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds the minimap reveal buff; CurVal keeps val so the mode chosen here stays visible on
    /// the buff object.
    /// </summary>
    public static BuffBase createCommonShowViewMinimapBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //显示视野小地图
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(1);
        buffBase.CurVal = (ObscuredFloat)(val);

        if (!showViewMiniMapBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            showViewMiniMapBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null)
            {
                // With val 1.0 the target is revealed only when the source is the local player;
                // any other val reveals the target regardless of who applied the buff.
                if (val == 1.0f) //回光返照(吕布)方法
                {
                    if (fromHero.Uid == AppDelegate.UID)
                    {
                        Proxy.battleProxy.showEnemy(true, toHero.Uid);
                    }
                }
                else
                {
                    Proxy.battleProxy.showEnemy(true, toHero.Uid);
                }
            }

            return true;
        };
        // Before hiding the target again, end checks every registered reveal id on it and hides
        // only when none reports a positive effect, so overlapping reveals keep the target shown.
        buffBase.endFunc = delegate {
            if (fromHero != null && toHero != null)
            {
                bool isHave = false;
                for (int i = 0; i < showViewMiniMapBuffTypeTb.Count; i++)
                {
                    if (toHero.buffManager.getBuffEffect(showViewMiniMapBuffTypeTb[i]) > 0)
                    {
                        isHave = true;
                        break;
                    }
                }
                if (!isHave)
                {
                    Proxy.battleProxy.showEnemy(false, toHero.Uid);
                }
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds an attack-speed reduction with raw values and both heroes stored; it has no
    /// callbacks.
    /// </summary>
    public static BuffBase createCommonSubAttackSpeedBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //减少攻速
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        if (!subAttackSpeedBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            subAttackSpeedBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds the summoned-devil debuff with Effect 1 and raw Time, storing both heroes.
    /// </summary>
    public static BuffBase createCommonBadSummonedBuff(BuffParam param, HeroBase toHero, HeroBase fromHero) //恶魔召唤buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Time = (ObscuredFloat)param.time;
        buffBase.Effect = (ObscuredFloat)1;
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        if (!badSummonedBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            badSummonedBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            // The devil is created only when the source hero id is 81 and the source casts to
            // DaJiHero; any other source leaves the buff with no summon.
            if ((int)fromHero.HeroId == 81)
            {
                DaJiHero _daji = fromHero as DaJiHero;                
                if (_daji)
                {
                    // The new controller is not stored here; end finds it again through
                    // toHero.attachDevilController.
                    DaJiDevilController _enermy = new DaJiDevilController(_daji,toHero);
                }             
            }

            return true;
        };
        buffBase.endFunc = delegate {
            // End chooses dead() while the buff's Time is still above zero and disappear()
            // otherwise, and does nothing when no devil controller is attached.
            if ((int)fromHero.HeroId == 81 && toHero.attachDevilController != null)
            {
                if ((float)buffBase.Time > 0)
                {
                    toHero.attachDevilController.dead();
                }
                else
                {
                    toHero.attachDevilController.disappear();
                }                
            }
            return true;
        };
        return buffBase;
    }

    /// <summary>
    /// Builds the speed-up buff with raw Effect and Time, no fallbacks.
    /// </summary>
    public static BuffBase createCommonSpeedComeupBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //加速
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.Time = (ObscuredFloat)param.time;

        if (!speedComeupBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            speedComeupBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("SpeedComeupBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["SpeedComeupBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("SpeedComeupBuff");
                }

                string a = "effect_suxing";
                var _gameObject = SingtonMgr.effectFactory.createEffect(a);
                _gameObject.transform.parent = toHero.rotateNode;
                // Rotation is reset to identity and the effect is placed 1.2 units behind the node
                // on x.
                _gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
                _gameObject.transform.localPosition = new Vector3(-1.2f, 0f, 0);
                Vector3 _v31 = _gameObject.transform.localScale;
                _v31.x = 2;
                _v31.y = 2;
                _gameObject.transform.localScale = _v31;
                _gameObject.name = a;
                toHero.buffManager.NewBuffObject.Add("SpeedComeupBuff", _gameObject);

                // Only a hero already moving has its movement refreshed, at start and again at
                // end.
                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }
            }
            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero)
            {
                if (toHero.buffManager.NewBuffObject.ContainsKey("SpeedComeupBuff"))
                {
                    PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["SpeedComeupBuff"]);
                    toHero.buffManager.NewBuffObject.Remove("SpeedComeupBuff");
                }

                if (toHero.Moving) //正在移动 
                {
                    toHero.setMoving(true,0);  //速度重置
                }
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds percentage healing over time with defaults Effect 0.1, Time 3 and EffectTime 1.0.
    /// </summary>
    public static BuffBase createCommonAddBloodPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //加血百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 0.1f);
        buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);
        buffBase.EffectTime = (ObscuredFloat)(param.effectTime > 0 ? param.effectTime : 1.0f);

        if (!addBloodPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addBloodPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // Effect is a fraction but addHpPer is given a percent. Example: Effect 0.1 sends
                // 10, and with MaxHp 2000 the shown amount is 2000 × 0.1 = 200.
                toHero.getAttrManager().addHpPer(buffBase.Effect * 100);
                float numValue = (float)toHero.getAttrManager().MaxHp * (float)buffBase.Effect;
                // The heal is reported through a HeroState event as a DmgDetail with kind code 3
                // and the amount computed on the line above.
                DmgDetail dmgDetail = new DmgDetail(fromHero.Uid, toHero.Uid, 3, numValue);
                dmgDetail.Pos = toHero.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmgDetail));
            }

            return true;
        };
        // Ticks re-run start, so the heal is applied at start and again each tick while the target
        // lives.
        buffBase.effectFunc = delegate {
            buffBase.startFunc();
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds healing of a fraction of missing health, with the same defaults as the percentage
    /// heal.
    /// </summary>
    public static BuffBase createCommonAddLostBloodPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //加损失血量百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 0.1f);
        buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);
        buffBase.EffectTime = (ObscuredFloat)(param.effectTime > 0 ? param.effectTime : 1.0f);

        if (!addLostBloodPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addLostBloodPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // Example: MaxHp 1000, CurHp 400 and Effect 0.1 give (1000 − 400) × 0.1 = 60, so a
                // near-full hero receives little and a full one receives 0.
                float numValue = ((float)toHero.getAttrManager().MaxHp - (float)toHero.getAttrManager().CurHp) * (float)buffBase.Effect;
                toHero.getAttrManager().addHp(numValue);

                DmgDetail dmgDetail = new DmgDetail(fromHero.Uid, toHero.Uid, 3, numValue);
                dmgDetail.Pos = toHero.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmgDetail));

                // For target hero id 51 the healed amount is also added to that controller's
                // running LQSRecoveryBloodNum total.
                if ((int)toHero.HeroId == 51) //何仙姑
                {
                    HeroController _heroCtrl = toHero as HeroController;
                    if (_heroCtrl)
                    {
                        _heroCtrl.LQSRecoveryBloodNum += numValue;
                    }
                }

            }
            return true;
        };
        buffBase.effectFunc = delegate {
            buffBase.startFunc();
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds flat healing over time: Effect falls back to 100, Time to 3 and EffectTime to 1.0.
    /// </summary>
    public static BuffBase createCommonAddBloodBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //加血
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)param.id;
        buffBase.Effect = (ObscuredFloat)(param.effect > 0 ? param.effect : 100);
        buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 3);
        buffBase.EffectTime = (ObscuredFloat)(param.effectTime > 0 ? param.effectTime : 1.0f);

        if (!addBloodBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addBloodBuffTypeTb.Add((int)(buffBase.Type));
        }

        buffBase.startFunc = delegate {
            if (fromHero != null && toHero != null && toHero.Alive)
            {
                // The float Effect is truncated toward zero before healing, so 150.7 heals 150 and
                // any Effect below 1 heals 0.
                int numValue = (int)(float)buffBase.Effect;
                toHero.getAttrManager().addHp(numValue);
                DmgDetail dmgDetail = new DmgDetail(fromHero.Uid, toHero.Uid, 3, numValue);
                dmgDetail.Pos = toHero.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmgDetail));
            }

            return true;
        };
        buffBase.effectFunc = delegate {
            buffBase.startFunc();
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds a resistance bonus with Time falling back to 1.0 and raw Effect; it has no callbacks.
    /// </summary>
    public static BuffBase createCommonAddKangxingBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加抗性Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)(param.time > 0 ? param.time : 1.0f);
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!addKangxingBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addKangxingBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds heal-on-normal-attack by percentage with raw values. The visual uses the key
    /// AddBloodByAtk, shared with the three other heal-on-attack buffs, so starting any of them
    /// replaces the visual of another, and ending any of them removes the shared one.
    /// </summary>
    public static BuffBase createCommonAddBloodPerByNormalAtkBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //普通攻击回血百分比
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!addBloodPerByNormalAtkBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addBloodPerByNormalAtkBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            // This start has no null or alive guard and always builds the visual; it relies on
            // toHero being valid when called.
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            string a = "effect_addBlood";
            var _gameObject = SingtonMgr.effectFactory.createEffect(a);
            _gameObject.transform.parent = toHero.rotateNode;
            _gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            _gameObject.transform.localPosition = new Vector3(0, 0.5f, 0);
            _gameObject.transform.localScale = new Vector3(2, 2, 1);
            toHero.buffManager.NewBuffObject.Add("AddBloodByAtk", _gameObject);

            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds heal-on-normal-attack by a flat amount, with the same shared visual key as the
    /// percentage version.
    /// </summary>
    public static BuffBase createCommonAddBloodNumByNormalAtkBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //普通攻击回血
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!addBloodNumByNormalAtkBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addBloodNumByNormalAtkBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            string a = "effect_addBlood";
            var _gameObject = SingtonMgr.effectFactory.createEffect(a);
            _gameObject.transform.parent = toHero.rotateNode;
            _gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            _gameObject.transform.localPosition = new Vector3(0, 0.5f, 0);
            _gameObject.transform.localScale = new Vector3(2, 2, 1);
            toHero.buffManager.NewBuffObject.Add("AddBloodByAtk", _gameObject);

            // Only the buff whose id is 90000005 announces itself through the HeroBuffStart and
            // HeroBuffEnd events; other ids of this kind stay silent.
            if (param.id == 90000005)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffStart, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }
            if (param.id == 90000005)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffEnd, new BuffDetail(toHero.Uid, _buffBase)));
            }
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds heal-on-skill-attack by percentage; apart from the list it registers in, it is
    /// identical to the normal-attack percentage buff.
    /// </summary>
    public static BuffBase createCommonAddBloodPerBySkillAtkBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //技能攻击回血百分比
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!addBloodPerBySkillAtkBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addBloodPerBySkillAtkBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            string a = "effect_addBlood";
            var _gameObject = SingtonMgr.effectFactory.createEffect(a);
            _gameObject.transform.parent = toHero.rotateNode;
            _gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            _gameObject.transform.localPosition = new Vector3(0, 0.5f, 0);
            _gameObject.transform.localScale = new Vector3(2, 2, 1);
            toHero.buffManager.NewBuffObject.Add("AddBloodByAtk", _gameObject);

            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds heal-on-skill-attack by a flat amount and, unlike its three siblings, also stores
    /// both heroes on the buff.
    /// </summary>
    public static BuffBase createCommonAddBloodNumrBySkillAtkBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //技能攻击回血
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!addBloodNumBySkillAtkBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addBloodNumBySkillAtkBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            string a = "effect_addBlood";
            var _gameObject = SingtonMgr.effectFactory.createEffect(a);
            _gameObject.transform.parent = toHero.rotateNode;
            _gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            _gameObject.transform.localPosition = new Vector3(0, 0.5f, 0);
            _gameObject.transform.localScale = new Vector3(2, 2, 1);
            toHero.buffManager.NewBuffObject.Add("AddBloodByAtk", _gameObject);

            return true;
        };
        _buffBase.endFunc = delegate {
            if (toHero.buffManager.NewBuffObject.ContainsKey("AddBloodByAtk"))
            {
                PoolManager.Instance.RecoveryObj(toHero.buffManager.NewBuffObject["AddBloodByAtk"]);
                toHero.buffManager.NewBuffObject.Remove("AddBloodByAtk");
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Reports whether a living hero has any heal-on-attack buff active: each list is scanned for
    /// an id whose effect on the hero is non-zero, and later lists are skipped once one matches.
    /// Null, dead, or all lists empty gives false.
    /// </summary>
    public static bool checkIsNormalOrSkillAtkAddBlood(HeroBase hero)
    {
        bool isAdd = false;
        if (hero != null && hero.Alive)
        {
            if (addBloodNumByNormalAtkBuffTypeTb.Any(t => hero.getBuffManager().getBuffEffect(t) != 0))
            {
                isAdd = true;
            }
            if (!isAdd && addBloodPerByNormalAtkBuffTypeTb.Any(t => hero.getBuffManager().getBuffEffect(t) != 0))
            {
                isAdd = true;
            }
            if (!isAdd && addBloodPerBySkillAtkBuffTypeTb.Any(t => hero.getBuffManager().getBuffEffect(t) != 0))
            {
                isAdd = true;
            }
            if (!isAdd && addBloodNumBySkillAtkBuffTypeTb.Any(t => hero.getBuffManager().getBuffEffect(t) != 0))
            {
                isAdd = true;
            }
        }
        return isAdd;
    }

    /// <summary>
    /// Builds an attack-speed increase holding raw Time and Effect, with no callbacks.
    /// </summary>
    public static BuffBase createCommonAddAttackSpeedBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加攻速
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!addAttackSpeedBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            addAttackSpeedBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds the normal-attack rebound buff; its only behaviour is sending start and end events,
    /// and only when the id is 90000001.
    /// </summary>
    public static BuffBase createCommonNormalAtkReboundBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //普通攻击反弹buff 
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!normalAtkReboundBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            normalAtkReboundBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (param.id == 90000001)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffStart, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };
        _buffBase.endFunc = delegate {
            if (param.id == 90000001)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffEnd, new BuffDetail(toHero.Uid, _buffBase)));
            }
        
            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the normal-attack penetration buff, which sends start and end events only when the id
    /// is 90000002.
    /// </summary>
    public static BuffBase createCommonNormalAtkPenetrateBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //普通攻击穿透buff 
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!normalAtkPenetrateBuffTypTb.Contains((int)(_buffBase.Type)))
        {
            normalAtkPenetrateBuffTypTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (param.id == 90000002)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffStart, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };

        _buffBase.endFunc = delegate {
            if (param.id == 90000002)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffEnd, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the normal-attack crit buff, which sends start and end events only when the id is
    /// 90000004.
    /// </summary>
    public static BuffBase createCommonNormalAtkCritBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //普通攻击暴击buff 
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)param.effect;

        if (!normalAtkCritBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            normalAtkCritBuffTypeTb.Add((int)(_buffBase.Type));
        }

        _buffBase.startFunc = delegate {
            if (param.id == 90000004)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffStart, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };

        _buffBase.endFunc = delegate {
            if (param.id == 90000004)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBuffEnd, new BuffDetail(toHero.Uid, _buffBase)));
            }

            return true;
        };
        return _buffBase;
    }

    /// <summary>
    /// Builds the skill-damage immunity marker with Effect 1 and raw Time; the source parameter is
    /// named formHero here and is not used.
    /// </summary>
    public static BuffBase createCommonVoidSkillDamageBuff(BuffParam param, HeroBase toHero, HeroBase formHero, float val = 0) //不受技能伤害Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;

        if (!voidSkillDamageBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidSkillDamageBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds the normal-damage immunity marker with Effect 1 and raw Time; neither hero is stored
    /// or used.
    /// </summary>
    public static BuffBase createCommonVoidNormalDamageBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //不受普通伤害Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;

        if (!voidNormalDamageBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidNormalDamageBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds the control immunity marker with Effect 1 and raw Time and no callbacks.
    /// </summary>
    public static BuffBase createCommonVoidControlBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //不受控制Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;

        if (!voidControlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidControlBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds the transformation immunity marker, storing both heroes alongside Effect 1 and raw
    /// Time.
    /// </summary>
    public static BuffBase createCommonVoidTransfigurationControlBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //不受变身buff情况下 技能系算法
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!voidTransfigurationControlBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidTransfigurationControlBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds the beat-back immunity marker with Effect 1, raw Time and both heroes stored.
    /// </summary>
    public static BuffBase createCommonVoidBeatBackBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //无法受到击退的Buff
    {
        BuffBase _buffBase = new BuffBase();
        _buffBase.Type = (ObscuredInt)param.id;
        _buffBase.Time = (ObscuredFloat)param.time;
        _buffBase.Effect = (ObscuredFloat)1;
        _buffBase.FromHero = fromHero;
        _buffBase.ToHero = toHero;

        if (!voidBeatBackBuffTypeTb.Contains((int)(_buffBase.Type)))
        {
            voidBeatBackBuffTypeTb.Add((int)(_buffBase.Type));
        }

        return _buffBase;
    }

    /// <summary>
    /// Builds a damage-reduction buff carrying param.effect unchanged, so the unit of the value is
    /// whatever the param supplies.
    /// </summary>
    public static BuffBase createCommonSubDamagePerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //降低攻击万分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!SubDamagePerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            SubDamagePerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds an attack-speed increase by percentage with raw Time and Effect, registered in its
    /// own list separate from the flat increase.
    /// </summary>
    public static BuffBase createCommonAttackComeupPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //提高攻速
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!attackComeupPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            attackComeupPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// This and the next three factories each hold a raw penetration value and differ only in the
    /// list they register in: physical or magic, percentage or fixed.
    /// </summary>
    public static BuffBase createCommonAddAdPenPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加物理穿透百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!addAdPenPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addAdPenPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    public static BuffBase createCommonAddAdPenNumBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加物理穿透固定值 
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!addAdPenNumBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addAdPenNumBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    public static BuffBase createCommonAddApPenPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加法术穿透百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!addApPenPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addApPenPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    public static BuffBase createCommonAddApPenNumBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加法术穿透固定值 
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!addApPenNumBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addApPenNumBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds a toughness increase with raw Time and Effect and no callbacks.
    /// </summary>
    public static BuffBase createCommonAddToughnessPerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //增加韧性
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!addToughnessPerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addToughnessPerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds a crit-damage reduction with raw Time and Effect and no callbacks.
    /// </summary>
    public static BuffBase createCommonSubCritDamagePerBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //减少暴击伤害
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);

        if (!subCritDamagePerBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            subCritDamagePerBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds a crit-chance increase that also stores both heroes on the buff.
    /// </summary>
    public static BuffBase createCommonAddCritRateBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //提高暴击概率
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        if (!addCritRateBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            addCritRateBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds the marker that lets attacks break a skill cast; Effect is fixed at 1 and both heroes
    /// are stored.
    /// </summary>
    public static BuffBase createCommonEndSingSkillByAtkBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0) //攻击打断技能吟唱
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(1);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        if (!endSingSkillByAtkBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            endSingSkillByAtkBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }
   
    /// <summary>
    /// Builds a resistance to one kind of control debuff; val selects which probability list
    /// receives the id, using the codes the case comments name.
    /// </summary>
    public static BuffBase createCommonVoidBadBuffProbabilityBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val) //减少弱控制产生debuff的概率
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        switch (val)
        {
            case 1: //眩晕
                if (!VoidDizzinessProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidDizzinessProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 2: //禁足
                if (!VoidRestrictionProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidRestrictionProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3: //跳跃长度
                if (!VoidSubJumpLengthProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidSubJumpLengthProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4: //沉默
                if (!VoidSilenceProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidSilenceProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 5: //减速
                if (!VoidSpeedComedownProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidSpeedComedownProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 6: //攻速
                if (!VoidSubAttackSpeedProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidSubAttackSpeedProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 8: //变身
                if (!VoidTransfigurationProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidTransfigurationProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 9: //劣势召唤
                if (!VoidBadSummonedProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidBadSummonedProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 10: //击退
                if (!VoidBeatBackProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidBeatBackProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 11: //禁飞
                if (!VoidfloatProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidfloatProbabilityBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 12: //击倒
                if (!VoidFallToTheGroundBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    VoidFallToTheGroundBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            // Any val outside the listed cases still returns a fully built buff, but its id is
            // registered in no list.
            default:
                break;
        }  

        return buffBase;
    }

    /// <summary>
    /// Builds extra damage taken while a given debuff is present; effectType is stored and val
    /// selects the list with the same codes as the probability buff, so 7 or any unlisted value
    /// registers nothing.
    /// </summary>
    public static BuffBase createCommonAddDamageTakeBadBuffBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val,int effectType) //增加受到单体控制型 伤害的百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 1:
                if (!AddDamageTakeDizzinessBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeDizzinessBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 2:
                if (!AddDamageTakeRestrictionBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeRestrictionBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!AddDamageTakeSubJumpLengthBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeSubJumpLengthBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!AddDamageTakeSilenceBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeSilenceBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 5:
                if (!AddDamageTakeSpeedComedownBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeSpeedComedownBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 6:
                if (!AddDamageTakeSubAttackSpeedBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeSubAttackSpeedBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 8:
                if (!AddDamageTakeTransfigurationBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeTransfigurationBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 9:
                if (!AddDamageTakeBadSummonedBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeBadSummonedBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 10:
                if (!AddDamageTakeBeatBackBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeBeatBackBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 11:
                if (!AddDamageTakeFloatBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageTakeFloatBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 12:
                if (!AddDamageFallToTheGroundBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageFallToTheGroundBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }

        return buffBase;
    }

    /// <summary>
    /// Builds extra damage against one sex: val 0 and 1 select the two lists, and any other value
    /// leaves the buff unregistered.
    /// </summary>
    public static BuffBase createCommonAddDamageToSexBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //对性别增加类型Buff  0 男性 1 女性
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 0:
                if (!AddDamageToManBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToManBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 1:
                if (!AddDamageToWomanBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToWomanBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }  

        return buffBase;
    }

    /// <summary>
    /// Builds extra damage in one battle mode; val uses the codes 2 to 7, 9 and 20, so for example
    /// val 8 yields a buff that appears in no list.
    /// </summary>
    public static BuffBase createCommonAddDamageOnBattleTypeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //在战斗类型上增加伤害Buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 2:
                if (!AddDamageOnOneVsAllBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnOneVsAllBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!AddDamageOnOneVsOneBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnOneVsOneBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!AddDamageOn5Vs5TowerBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOn5Vs5TowerBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 5:
                if (!AddDamageOnStrongHoleBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnStrongHoleBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 6:
                if (!AddDamageOnCarryFlagBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnCarryFlagBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 7:
                if (!AddDamageDestroyBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageDestroyBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 9:
                if (!AddDamageOnOreCarBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnOreCarBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 20:
                if (!AddDamageOnEscapeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageOnEscapeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }  

        return buffBase;
    }

    /// <summary>
    /// Builds extra damage against one hero role, val 1 to 4; anything else registers nothing.
    /// </summary>
    public static BuffBase createCommonAddDamageToHeroTypeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //针对对方类型增加伤害的Buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 1:
                if (!AddDamageToHarmTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToHarmTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 2:
                if (!AddDamageToRecoveryTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToRecoveryTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!AddDamageToTankTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToTankTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!AddDamageToControlTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    AddDamageToControlTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        } 

        return buffBase;
    }

    /// <summary>
    /// Builds reduced damage taken while a given debuff is present, with the same val codes as the
    /// increase version.
    /// </summary>
    public static BuffBase createCommonSubDamageTakeBadBuffBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val,int effectType) //减少受到单体控制型 伤害的百分比
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 1:
                if (!SubDamageTakeDizzinessBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeDizzinessBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 2:
                if (!SubDamageTakeRestrictionBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeRestrictionBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!SubDamageTakeSubJumpLengthBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeSubJumpLengthBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!SubDamageTakeSilenceBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeSilenceBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 5:
                if (!SubDamageTakeSpeedComedownBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeSpeedComedownBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 6:
                if (!SubDamageTakeSubAttackSpeedBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeSubAttackSpeedBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 8:
                if (!SubDamageTakeTransfigurationBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeTransfigurationBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 9:
                if (!SubDamageTakeBadSummonedBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeBadSummonedBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 10:
                if (!SubDamageTakeBeatBackBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeBeatBackBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 11:
                if (!SubDamageTakeFloatBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageTakeFloatBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 12:
                if (!SubDamageFallToTheGroundBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFallToTheGroundBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }

        return buffBase;
    }

    /// <summary>
    /// Builds damage reduction from one sex, val 0 or 1; other values register nothing.
    /// </summary>
    public static BuffBase createCommonSubDamageToSexBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //对性别减少类型Buff  0 男性 1 女性
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 0:
                if (!SubDamageFromManBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromManBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 1:
                if (!SubDamageFromWomanBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromWomanBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }  

        return buffBase;
    }

    /// <summary>
    /// Builds damage reduction in one battle mode with val codes 2 to 7, 9 and 20.
    /// </summary>
    public static BuffBase createCommonSubDamageOnBattleTypeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //在战斗类型上减少伤害Buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 2:
                if (!SubDamageOnOneVsAllBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnOneVsAllBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!SubDamageOnOneVsOneBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnOneVsOneBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!SubDamageOn5Vs5TowerBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOn5Vs5TowerBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 5:
                if (!SubDamageOnStrongHoleBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnStrongHoleBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 6:
                if (!SubDamageOnCarryFlagBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnCarryFlagBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 7:
                if (!SubDamageDestroyBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageDestroyBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 9:
                if (!SubDamageOnOreCarBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnOreCarBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 20:
                if (!SubDamageOnEscapeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageOnEscapeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        } 

        return buffBase;
    }

    /// <summary>
    /// Builds damage reduction from one hero role, val 1 to 4.
    /// </summary>
    public static BuffBase createCommonSubDamageToHeroTypeBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //针对对方类型减少伤害的Buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        buffBase.EffectType = (ObscuredInt)(effectType);
        switch (val)
        {
            case 1:
                if (!SubDamageFromHarmTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromHarmTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 2:
                if (!SubDamageFromRecoveryTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromRecoveryTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 3:
                if (!SubDamageFromTankTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromTankTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 4:
                if (!SubDamageFromControlTypeBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubDamageFromControlTypeBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        } 

        return buffBase;
    }


    /// <summary>
    /// Builds resistance to instant kills: CurVal starts at 0.5 and EffectTime is 0.1, so the tick
    /// delegate runs every 0.1 seconds.
    /// </summary>
    public static BuffBase createCommonVoidDeadProbabilityBuff(BuffParam param, HeroBase toHero, HeroBase fromHero) //通过抗性减免秒杀decmbuff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;

        buffBase.CurVal = (ObscuredFloat)(0.5f);
        buffBase.EffectTime = (ObscuredFloat)(0.1f);

        if (!VoidDeadProbabilityBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            VoidDeadProbabilityBuffTypeTb.Add((int)(buffBase.Type));
        }

        // Each tick lowers CurVal by EffectTime while it is still positive, so 0.5 drops by 0.1
        // per tick and reaches zero or just below after about five ticks, then stays there.
        buffBase.effectFunc = delegate {
            if((float)buffBase.CurVal > 0)
            {
                buffBase.CurVal = buffBase.CurVal - buffBase.EffectTime;
            }
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Builds the buff that lowers enemy healing, storing effectType and both heroes; it has no
    /// callbacks.
    /// </summary>
    public static BuffBase createCommonCounteractEnemySubDamageBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int effectType) //反弹敌方伤害（降低敌方治疗效果）
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.EffectType = (ObscuredInt)(effectType);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        if (!CounteractEnemySubDamageBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            CounteractEnemySubDamageBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds a healing-effect increase, storing effectType and both heroes; it has no callbacks.
    /// </summary>
    public static BuffBase createCommonAddRecoveryEffectBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, int effectType) //增加治疗效果
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.EffectType = (ObscuredInt)(effectType);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        if (!AddRecoveryEffectBuffTypeTb.Contains((int)(buffBase.Type)))
        {
            AddRecoveryEffectBuffTypeTb.Add((int)(buffBase.Type));
        }

        return buffBase;
    }

    /// <summary>
    /// Builds an on-attack debuff carrier: val 50 registers the id for shield breaking and 51 for
    /// healing reduction, and any other value registers nothing.
    /// </summary>
    public static BuffBase createCommonAddBuffToBadByAtk(BuffParam param, HeroBase toHero, HeroBase fromHero, int val, int effectType) //通过攻击增加Buff
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Type = (ObscuredInt)(param.id);
        buffBase.Time = (ObscuredFloat)(param.time);
        buffBase.Effect = (ObscuredFloat)(param.effect);
        buffBase.EffectType = (ObscuredInt)(effectType);
        buffBase.FromHero = fromHero;
        buffBase.ToHero = toHero;
        switch (val)
        {
            case 50: //护盾
                if (!BreakHuDunProbabilityByAtkBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    BreakHuDunProbabilityByAtkBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            case 51: //减少治疗效果
                if (!SubRecoveryEffectByAtkBuffTypeTb.Contains((int)(buffBase.Type)))
                {
                    SubRecoveryEffectByAtkBuffTypeTb.Add((int)(buffBase.Type));
                }
                break;
            default:
                break;
        }
        
        return buffBase;
    }

}
