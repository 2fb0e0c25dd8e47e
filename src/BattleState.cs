/// <summary>
/// Buff type ids of SkillFactory's battle-state buffs; each is the id SkillFactory.createBuff builds
/// it from.
/// </summary>
public enum BattleState
{
    Fxq = 10009,            //飞行器
    FuhuoHudun = 10010,     //复活无敌
    AddAtk = 10024,         //加攻
    AddDef = 10025,         //强化防御
    DEFREVI_DOWN = 10026,   //防御、回复速率降低
    LONGJUANFENG = 10027,   //龙卷风
    Jifei = 10028,          //击飞
    StopMove = 10034,
    Lengneng = 10035,
    Dark = 10041
}
