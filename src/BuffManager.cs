/// <summary>
/// Holder of the buff type ids that SkillFactory's buff builders give their buffs; each is the id
/// SkillFactory.createBuff builds it from.
/// </summary>
public class BuffManager
{
    public enum BuffType
    {
        XUANYUN = 10007,        //眩晕
        Fxq = 10009,            //飞行器
        TowerBuff = 10019,
        KNOCK = 10020,          //击退
        JINZU = 10022,          //禁足
        AddAtk = 10024,         //加攻
        AddDef = 10025,         //强化防御
        AD_ADDDEF = 10036,
        AP_ADDDEF = 10037,
        AD_JIANDEF = 10038,
        AP_JIANDEF = 10039,
        HP_UP = 10040,
        Dark = 10041,
        YJ = 10042,
        AD_MIANSHANG = 10044,
        AD_MIANSHANG2 = 10057
    }
}
