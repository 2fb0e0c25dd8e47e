/// <summary>
/// Sub-buff ids (BaseData.SubBuffBaseMap[group][id], id = 100000 + group * 100 + n) of the damage
/// rules' BUFF_TYPE groups (also reached as Constant.SUB_BUFF_TYPE).
/// </summary>
public class SUB_BUFF_TYPE
{
    public const int TARGET_DAMAGE_ORDER = 119301;
    public const int REEL_BUFF_DAMAGE = 119401;
    public const int NEAR_RANGE_RELEATE_PER_DISTANCE = 119501;
    public const int NEAR_RANGE_RELEATE_PER_DISTANCE_VAL = 119502;
    public const int SKILL_YANSHENG_DAMAGE_ADD_HUDUN = 119601;
    public const int SKILL_YANSHENG_PER_DMG_ADD_DEATH = 119602;
    public const int PRACTISE_HERO_DEF_UP = 120101;
}
