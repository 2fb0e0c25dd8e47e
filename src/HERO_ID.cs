#region HERO_ID
/// <summary>
/// Hero ids. Each value is an explicit number that is matched against the numeric ids used in the
/// game tables, such as HeroId. None is 0, so an unset field means no hero. Members are named by
/// their code names and their labels are given in the summaries. Never renumber an existing member,
/// because the stored ids would then point at a different hero. Add new heroes with a fresh value
/// after the highest one in use. The numbers run without gaps from 1 to 82 and stay unique; the
/// compiler would allow duplicates, so check that a new value is unused. Casting an unknown id from
/// data to HERO_ID still succeeds but matches no named member, so handle the default case wherever
/// the enum is switched on.
/// </summary>
public enum HERO_ID
{
    None = 0,
    /// <summary>
    /// 神枪手
    /// </summary>
    SniperGun = 1,
    /// <summary>
    /// 突击兵
    /// </summary>
    RifleGun = 2,
    /// <summary>
    /// 炸弹霸王
    /// </summary>
    ShotGun = 3,
    /// <summary>
    /// 敢死队
    /// </summary>
    RocketGun = 4,
    /// <summary>
    /// 狱火重甲
    /// </summary>
    FireGun = 5,
    /// <summary>
    /// 西部牛仔
    /// </summary>
    Shouqiang = 6,
    /// <summary>
    /// 流浪忍者
    /// </summary>
    Feibiao = 7,
    /// <summary>
    /// 大和武士
    /// </summary>
    GongJian = 8,
    /// <summary>
    /// 时空战士
    /// </summary>
    ShikongZS = 9,
    /// <summary>
    /// 人造人2
    /// </summary>
    RenZhe2 = 10,
    /// <summary>
    /// 回旋战士
    /// </summary>
    WeiLaiZS = 11,
    /// <summary>
    /// 暗影刺客
    /// </summary>
    AnYingCK = 12,
    /// <summary>
    /// 奇袭弹手
    /// </summary>
    HuiLiBiao = 13,
    /// <summary>
    /// 雷神
    /// </summary>
    BaoDan = 14,
    /// <summary>
    /// 侏罗系
    /// </summary>
    ZJZ = 15,
    /// <summary>
    /// 狼骑
    /// </summary>
    TeGong = 16,
    /// <summary>
    /// 冰原女王
    /// </summary>
    HuShi = 17,
    /// <summary>
    /// 傻大个
    /// </summary>
    EZ = 18,
    /// <summary>
    /// 海盗船长
    /// </summary>
    DianGun = 19,
    /// <summary>
    /// 嘿咻刺客
    /// </summary>
    MaiChong = 20,
    /// <summary>
    /// 赏金猎人
    /// </summary>
    Shang = 21,
    /// <summary>
    /// 飞行员
    /// </summary>
    FeiJi = 22,
    /// <summary>
    /// JDL
    /// </summary>
    JDL = 23,
    /// <summary>
    /// 铁枪侠
    /// </summary>
    JieGeng = 24,
    /// <summary>
    /// 熊猫
    /// </summary>
    XiongMao = 25,
    /// <summary>
    /// 张飞
    /// </summary>
    ZhangFei = 26,
    /// <summary>
    /// 龙女
    /// </summary>
    LongNv = 27,
    /// <summary>
    /// 李靖
    /// </summary>
    LiJing = 28,
    /// <summary>
    /// 孙悟空
    /// </summary>
    WuKong = 29,
    /// <summary>
    /// AI全保通
    /// </summary>
    QBT = 30,
    /// <summary>
    /// AI全破甲
    /// </summary>
    QPS = 31,
    /// <summary>
    /// 军刀巡警
    /// </summary>
    JK = 32,
    /// <summary>
    /// 剑侠
    /// </summary>
    JX = 33,
    /// <summary>
    /// 恶灵骑士
    /// </summary>
    ELS = 34,
    /// <summary>
    /// 战地侦察兵
    /// </summary>
    XCS = 35,
    /// <summary>
    /// 厨子
    /// </summary>
    CZ = 36,
    /// <summary>
    /// 盗蓝者
    /// </summary>
    DL = 37,
    /// <summary>
    /// 值夜者
    /// </summary>
    GZZ = 38,
    /// <summary>
    /// 古钢锦
    /// </summary>
    ZGL = 39,
    /// <summary>
    /// 死荆棘
    /// </summary>
    DCZJ = 40,
    /// <summary>
    /// 白起
    /// </summary>
    BQSN = 41,
    /// <summary>
    /// 太极
    /// </summary>
    TJ = 42,
    /// <summary>
    /// 花神剑圣逼
    /// </summary>
    HSJTB = 43,
    /// <summary>
    /// 吕布
    /// </summary>
    LVBU = 44,
    /// <summary>
    /// 哪吒
    /// </summary>
    NEZHA = 45,
    /// <summary>
    /// 雷小兽
    /// </summary>
    LXS = 46,
    /// <summary>
    /// 金蝉道人
    /// </summary>
    JCDP = 47,
    /// <summary>
    /// 陶晞
    /// </summary>
    TS = 48,
    /// <summary>
    /// 虚幻导弹匠
    /// </summary>
    XHDDJ = 49,
    /// <summary>
    /// 宝莲零件
    /// </summary>
    BPLL = 50,
    /// <summary>
    /// 龙钦斯
    /// </summary>
    LQS = 51,
    /// <summary>
    /// 天平云使
    /// </summary>
    TPYS = 52,
    /// <summary>
    /// 青莎
    /// </summary>
    QS = 53,
    /// <summary>
    /// 神鸿刀神
    /// </summary>
    SHDS = 54,

    /// <summary>
    /// 兔子
    /// </summary>
    RABBIT = 55,
    /// <summary>
    /// 天使
    /// </summary>
    ANGEL = 56,
    /// <summary>
    /// 胖子
    /// </summary>
    FATMAN = 57,
    /// <summary>
    /// 青年突击警
    /// </summary>
    ROBOCOP = 58,
    /// <summary>
    /// 间谍
    /// </summary>
    SPY = 59,
    /// <summary>
    /// 大嗓僵尸
    /// </summary>
    BIGZOOMBIE = 60,
    /// <summary>
    /// 机械号
    /// </summary>
    ROBOMAN = 61,
    /// <summary>
    /// 船长
    /// </summary>
    SAILMASTER = 62,
    /// <summary>
    /// 高僧
    /// </summary>
    MONK = 63,
    /// <summary>
    /// 狼蹄锤召唤师
    /// </summary>
    LANSQUENET = 64,
    /// <summary>
    /// 版
    /// </summary>
    BIGMAN = 65,
    /// <summary>
    /// 爆心
    /// </summary>
    TEAMLEADER = 66,
    /// <summary>
    /// 赵云
    /// </summary>
    ZHAOYUN = 67,
    /// <summary>
    /// 食人虎
    /// </summary>
    TIGER = 68,
    /// <summary>
    /// 冰原猎手
    /// </summary>
    ICEHUNTER = 69,
    /// <summary>
    /// 子弹兵团
    /// </summary>
    SEASOLDIER = 70,
    /// <summary>
    /// 狼冢医生
    /// </summary>
    WOLVESDOCTOR = 71,
    /// <summary>
    /// 星际驱逐
    /// </summary>
    STARPOINEER = 72,
    /// <summary>
    /// 神枪女王
    /// </summary>
    ESPIONAGE = 73,
    /// <summary>
    /// 雪后龙
    /// </summary>
    SNOW_QUEEN = 74,
    ///<summary>
    ///关羽
    ///</summary>
    GuanYu = 75,
    ///<summary>
    ///花木兰
    ///</summary>
    HMZQ =76,
    ///<summary>
    ///姜子牙
    ///</summary>
    JiangZiya =77,
    ///<summary>
    ///花木兰
    ///</summary>
    HuaMulan =78,
    ///<summary>
    ///敖丙
    ///</summary>
    ThirdDragonPrince =79,
    ///<summary>
    ///周瑜
    ///</summary>
    ZhouYu =80,
    ///<summary>
    ///妲己
    ///</summary>
    DaJi =81,
    ///<summary>
    ///李白
    ///</summary>
    LiBai =82,
}
#endregion
