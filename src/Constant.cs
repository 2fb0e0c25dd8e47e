using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public static class Constant
{
    //the damage rules' buff types and sub-buff ids (BUFF_TYPE, SUB_BUFF_TYPE)
    public class BUFF_TYPE : global::BUFF_TYPE { }
    public class SUB_BUFF_TYPE : global::SUB_BUFF_TYPE { }
    //medal skills HeroSkill.tryUseMedalSkill rolls on a hit: 3 gives the crit value
    public enum SKILL_TRIGGER_TYPE { ATK_CRIT = 3 }

    //battle object tags, skins and effect names the skills check
    public const string Tag_Hero = "Hero";
    public const string Tag_Tower = "Tower";
    public const string Tag_Ore = "Ore";
    public const string Tag_Ground = "Ground";
    public const int SKIN_YX_93 = 93;
    public const int SKIN_YX_124 = 124;
    public const int SKIN_YX_157 = 157;
    public const string Skin_BaoZha2 = "baozha2";
    public const string Skin_BaoZha_MaiChongSkill = "baozha_maichong";
    public const string Skin_BaoZha_MaiChongSkill_37 = "baozha_maichong_37";
    public const string Skin_BaoZha_MaiChongSkill_238 = "baozha_maichong_238";
    public const string Skin_bullet_MaiChongSkills = "bullet_maichong";
    public const string Skin_bullet_MaiChongSkills_37 = "bullet_maichong_37";
    public const string Skin_bullet_MaiChongSkills_238 = "bullet_maichong_238";
    //tower ids of a team's second lane (outer 5, inner 3)
    public const int TOWER_CAMP_FIVE = 5;
    public const int TOWER_CAMP_THREE = 3;
    public const float PI_DIV_180 = Mathf.PI / 180;

    /// <summary>
    /// The one address setting: environment variable GAME_SERVER_HOST, host:port of the sign-in and
    /// log web service (default 127.0.0.1:7203); its host is also the default game and battle ip.
    /// </summary>
    static string ServerHost = Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "127.0.0.1:7203";

    //服务器游戏逻辑ip,发布版本前改为正式正式服务器的ip
    public static string GameServerIp = ServerHost.Split(':')[0];

    //游戏版本
    public static string Version = "1.0.102.1";

    public static string VersioRes = "1.0.0.0";

    //测试外网日志
    public static string logUrlWW = "http://" + ServerHost;

    //测试内网日志
    public static string logUrlNW = "http://192.168.62.208:7203";
    //外网，微端服务器
    public static string wdGameServerWW = "http://" + ServerHost + "/login_wd/?";

    //内网，微端服务器	
    public static string wdGameServerNW = "http://192.168.62.208:7203/login_wd/?";
    //渠道标记
    public static string Channel = "1";

    public static string LogVersion = "1.0.102.2";

    /// <summary>
    /// Port used together with GameServerIp.
    /// </summary>
    public static int GameServerPort = 7301;

    //服务器战斗逻辑ip,发布版本前改为正式正式服务器的ip
    public static string BattleServerIp = ServerHost.Split(':')[0];

    //服务器战斗逻辑端口号
    public static int BattleServerPort = 7001;

    //逻辑中使用数字取LayerMask的对应的位数
    //地板 ---1
    public static int FloorBit = 1;

    //hero base 2
    public static int HeroBit = 2;

    //子弹 4
    public static int BulletBit = 4;

    //道具 8
    public static int PropBit = 8;

    //感应区
    public static int SensorBit = 16; //底层和英雄碰撞

    //对象之间的碰撞 32
    public static int HitObjBit = 32;

    //射击判定碰撞器 64 无
    public static int JudianBit = 64;

    //车基
    public static int CarHome = 128;

    //技能对象碰撞
    public static int HitSkillObjBit = 256;

    //非技能对象
    public static int HitNormalObjBit = 512;

    /// <summary>
    /// Each layer value is a distinct power of two, so they can be OR-ed into one mask; a new layer
    /// takes the next power, 2048.
    /// </summary>
    public static int GroundSensorBit = 1024;
    public static string[] junbeiRes = { "tower_junbei", "tower_junbei2", "tower_junbei3", "tower_junbei4" };
    /// <summary>
    /// Obscured types keep these balance values encoded in memory while reading as plain floats and
    /// ints.
    /// </summary>
    public static ObscuredFloat[] junbeiBuff = { 1.25f, 0.75f, 1.2f, 0.8f, 1.2f };
    public static ObscuredFloat junbeiBuff2 = 0.1f;
    public static ObscuredFloat towerDefBuff = 0.35f;
    public static ObscuredInt uiresAbdNum = 13;
    public static long NWAbdLoadTime = 0;


    public static bool NWOpenPrintAwakeBuffLog = false;




    //外部输入

    public static bool bNoRunAi = false;            //不运行ai
    /// <summary>
    /// Multiplies movement speed; 1 leaves it unchanged.
    /// </summary>
    public static int nSpeedRate = 1;               //移动速度倍率
    public static bool bNoAutoRecoveryHP = false;   //不自动恢复hp
    /// <summary>
    /// None means no override of the hero chosen for this battle.
    /// </summary>
    public static HERO_ID useHeroIdInnerBattle = HERO_ID.None;     //自己使用的英雄
    public static int useSkinIdInnerBattle = 0;     //自己使用皮肤
    public static HERO_ID otherUseHeroIdInnerBattle = HERO_ID.None; //别人使用英雄
    public static int otherUseSkinIdInnerBattle = 0;//别人使用皮肤
    public static bool bLoadAssetBundleIneditor = false;//编辑器下是否加载资源包


    public static string strBattleMap = string.Empty;//设置战斗地图的名字，为空按默认配置走
    public static bool bNoPopView = false;          //不进行浮窗展示
    public static bool bNoShowForceTip = false;//屏蔽强占悬浮框
    public static bool bUseTest = false;//使用TestUiScene代替LoadScene
    public static int competitionVer = 2;
}
