/// <summary>
/// Buff types whose effect BattleCal reads as a damage modifier (the BUFF_TYPE ids).
/// </summary>
public enum BUFF_EFFECT_TYPE
{
    SKILL_YANSHENG_EFFECT = BUFF_TYPE.SKILL_YANSHENG_EFFECT,
    CUT_TARGET_DEF_PER = BUFF_TYPE.CUT_TARGET_DEF_PER
}
