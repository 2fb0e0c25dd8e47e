/// <summary>
/// Buff type ids of the damage rules (also reached as Constant.BUFF_TYPE). A buff whose numbers come
/// from BaseData.SubBuffBaseMap has the sub-buff's id (100000 + group * 100 + n) or, read as a group,
/// its own number (193-200, after the skills' groups); the others are this client's own ids, kept
/// apart from the ids written as numbers.
/// </summary>
public class BUFF_TYPE
{
    //组 (SubBuffBaseMap groups)
    public const int TARGET_DAMAGE_ORDER = 193;
    public const int REEL_BUFF = 194;
    public const int RELEATE_NEAR_RANGE = 195;
    public const int SKILL_YANSHENG_EFFECT = 196;
    public const int FLOAT_BUFF = 197;
    public const int FREE_DAMAGE = 198;
    public const int HP_LOW_PER = 199;
    public const int RELEATE_SKILL_RANGE = 200;

    //子buff (the sub-buff each one's numbers come from)
    public const int hero56_skill0 = 105653;
    public const int disassembled = 111202;
    public const int ice_hunter_inner_eddy_ad = 116302;
    public const int huaMulanFalconAtkComeup = 118401;
    public const int wukong_hurt_sub_recoveryhp = 118604;
    public const int consume_energy_comeup = 119203;

    public const int FriendLinkBloodSub = 9200001;
    public const int GENERAL_SPEED_COMEDOWN_TYPE = 9200002;
    public const int JCDPAddAnger = 9200003;
    public const int JCDPRecoveryAnger = 9200004;
    public const int VIOLENT_SPEED_COMEDOWN_TYPE = 9200005;
    public const int alwaysCrit = 9200006;
    public const int animaBlockAtkHurtEnemy = 9200007;
    public const int blockAllDamage = 9200008;
    public const int buttleSubHp = 9200009;
    public const int copyGetCoolSkill = 9200010;
    public const int counter_probability = 9200011;
    public const int diveCD = 9200012;
    public const int gaoyu = 9200013;
    public const int hero26_confusion = 9200014;
    public const int hero31_skill2_2 = 9200015;
    public const int hero56_be_deadAndRevive = 9200016;
    public const int hideSkillAtk = 9200017;
    public const int hideSkillKillClearColdCD = 9200018;
    public const int invincible = 9200019;
    public const int jing_DouLiSheng_hert = 9200020;
    public const int noColorChange = 9200021;
    public const int ridiculed = 9200022;
    public const int towerAtkEnemy = 9200023;
    public const int towerIncreaseSkillLv = 9200024;
    public const int xixeu_atk = 9200025;
    public const int CUT_TARGET_DEF_PER = 9200026;
}
