/// <summary>
/// Buff type ids (BuffBase.Type, the keys of a hero's buffs). B_n is buff n. Named ids that read
/// sub-buffs follow BaseData.SubBuffBaseMap: the group is the skill's (the ice hunter's 162, the
/// JTB skill's 111 and 112) and the ids are 100000 + group * 100 + n. The remaining named buffs are
/// this client's own, kept apart from the ids the tables and the code write as numbers.
/// </summary>
public static class BuffType
{
    public const int B_14 = 14;
    public const int B_72 = 72;
    public const int B_79 = 79;
    public const int B_10025 = 10025;
    public const int B_10035 = 10035;
    public const int B_10044 = 10044;
    public const int B_10059 = 10059;
    public const int B_11990 = 11990;

    //SkillFactory.createBuff builds these three with the matching buffs
    public const int XUANYUN = 10007;       //眩晕
    public const int DEC_SPEED = 10008;     //减速
    public const int DEF_ADD_HIGH = 10025;  //强化防御

    //冰猎
    public const int wait2PlayerUseSkill = 162;
    public const int IceHunterSkillSec = 116202;
    public const int IceHunterSkillFlash = 116210;
    public const int IceHunterSkillFrag = 116211;
    public const int IceHunterSkillFragBe = 116301;

    //计都
    public const int wait2BuffJT = 111;
    public const int JTBSkill = 111101;
    public const int JTBAttack = 111102;
    public const int JTBAttackNear = 111103;
    public const int JTBSkillLastAttack = 111104;
    public const int JTBSkillLastBaoJiRate = 111105;
    public const int JTBSkillLastHd = 111106;
    public const int ingBuffJT = 112;
    public const int JTBeLockedTime = 111201;

    public const int ADD_ATTACK_RATE = 9100001;
    public const int ANGELADDHP = 9100002;
    public const int ASSASSIN = 9100003;
    public const int CommonSubRecoveryHp = 9100004;
    public const int CommonSubRecoveryHpPer = 9100005;
    public const int DT_OWN_ADDBLOOD = 9100006;
    public const int DT_QBT_RAINBOW_ADDSPEED = 9100007;
    public const int DT_QBT_SELF_INNER_RAINBOW = 9100008;
    public const int DT_QBT_SKILL2_DIZZ = 9100009;
    public const int DT_QBT_SKILL2_SILENCE = 9100010;
    public const int DT_QS_ATTACK_NEAR_MONSTER = 9100011;
    public const int DT_QS_DIZZINESS = 9100012;
    public const int DT_QS_SENSOR_MONSTER = 9100013;
    public const int DT_QS_SPEED_UP_BUFF = 9100014;
    public const int ENERGY_LID = 9100015;
    public const int OnBPLLSkillBuff1Or2 = 9100016;
    public const int OnBPLLSkillBuff3 = 9100017;
    public const int OnBeAngelSkillBuff1 = 9100018;
    public const int OnSkillAngelBuff1 = 9100019;
    public const int OnSkillAngelBuff2 = 9100020;
    public const int OnSkillAngelBuff3 = 9100021;
    public const int beLocked = 9100022;
    public const int change_speed = 9100023;
    public const int gold_mult = 9100024;
    public const int js_hurt = 9100025;
    public const int move_stop = 9100026;
    public const int rel_stop = 9100027;
    public const int weak = 9100028;
    public const int weakDown = 9100029;
}
