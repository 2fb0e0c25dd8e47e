using UnityEngine;

/// <summary>
/// 事件总类
/// </summary>
public class BaseEvent
{

	/// <summary>
	/// h5已登录事件
	/// </summary>
	public static string H5Logined = "H5Logined";

	/// <summary>
	/// 玩多已登录事件
	/// </summary>
	public static string WdLogined = "WdLogined";

	/// <summary>
    /// 游戏资源更新
	/// </summary>
    public static string ResouceUpdated = "ResouceUpdated";

	/// <summary>
    /// 配置加载完毕
	/// </summary>
    public static string ConfigLoaded = "ConfigLoaded";

	/// <summary>
	/// 数据表加载完毕
	/// </summary>
    public static string DataLoaded = "DataLoaded";

	/// <summary>
	/// 英雄死完
	/// </summary>
	public static string HeroDead = "HeroDead";		
	
	/// <summary>
	/// 英雄复活
	/// </summary>
	public static string HeroRevive = "HeroRevive";
	
	/// <summary>
	/// 血量改变
	/// </summary>
	public static string HpUpdate = "HpUpdate";
	
	/// <summary>
	/// 创建自己的英雄
	/// </summary>
	public static string CreateHero = "CreateHero";
	
	/// <summary>
	/// 创建怪物
	/// </summary>
	public static string CreateMonster = "CreateMonster";
	
	/// <summary>
	/// 英雄死亡隐藏
	/// </summary>
	public static string HeroHide = "HeroHide";
	
	/// <summary>
	/// 综合 7次死亡后隐藏
	/// </summary>
	public static string TotalHeroHdie = "TotalHeroHdie";
	
	/// <summary>
	/// 英雄状态改变
	/// </summary>
	public static string HeroState = "HeroState";
	
	/// <summary>
	/// 英雄kill信息
	/// </summary>
	public static string HeroKill = "HeroKill";
	
	/// <summary>
	/// debuff英雄开始
	/// </summary>
	public static string HeroDebuffStart = "HeroDebuffStart";
	
	/// <summary>
	/// debuff英雄结束
	/// </summary>
	public static string HeroDebuffEnd = "HeroDebuffEnd";
	
	/// <summary>
	/// buff英雄开始
	/// </summary>
	public static string HeroBuffStart = "HeroBuffStart";
	
	/// <summary>
	/// buff英雄结束
	/// </summary>
	public static string HeroBuffEnd = "HeroBuffEnd";
	
	/// <summary>
	/// 英雄弹夹改变
	/// </summary>
	public static string HeroReload = "HeroReload";
	
	/// <summary>
	/// 英雄子弹数量改变
	/// </summary>
	public static string HeroBullet = "HeroBullet";
	
	/// <summary>
	/// LoadingPercent
	/// </summary>
	public static string LoadingPercent = "LoadingPercent";
	
	/// <summary>
	/// 上线时间以及煤晶战争胜利时间更新
	/// </summary>
	public static string OnlineDurationUpdate = "OnlineDurationUpdate";
	
	/// <summary>
	/// 巨电详情
	/// </summary>
	public static string JudianDetail = "JudianDetail";
	
	/// <summary>
	/// 巨电得分
	/// </summary>
	public static string JudianScore = "JudianScore";
	
	/// <summary>
	/// 战场时间改变
	/// </summary>
	public static string GameTimeChanged = "GameTimeChanged";
	
	/// <summary>
	/// 塔血量改变
	/// </summary>
	public static string TowerHpUpdate = "TowerHpUpdate";
	
	/// <summary>
	/// 巨电大厅时间更新
	/// </summary>
	public static string JunBeiTimeDown = "JunBeiTimeDown";
	
	/// <summary>
	/// 巨电大厅状态更新
	/// </summary>
	public static string JunBeiState = "JunBeiState";
	
	/// <summary>
	/// 头目讲话显示面板打开
	/// </summary>
	public static string CsmOpen = "CsmOpen";
	
	/// <summary>
	/// 战场数据加载完毕
	/// </summary>
	public static string BattleDataLoaded = "BattleDataLoaded";
	
	/// <summary>
	/// 更换icon
	/// </summary>
	public static string IconChange = "IconChange";
	
	/// <summary>
	/// 被动技能信息
	/// </summary>
	public static string PassiveSkillDescCnt = "PassiveSkillDescCnt";
	
	/// <summary>
	/// 英雄icon改变
	/// </summary>
	public static string HeroIconChange = "HeroIconChange";
	
	/// <summary>
	/// 好友聊天中红点消息推送
	/// </summary>
	public static string FriendMessageRebTip = "FriendMessageRebTip";
	
	/// <summary>
	/// 好友列表中红点消息推送
	/// </summary>
	public static string FriendListRebTip = "FriendListRebTip";
	
	/// <summary>
	/// 购买英雄成功
	/// </summary>
	public static string BuyHeroSuccess = "BuyHeroSuccess";
	
	/// <summary>
	/// 购买皮肤成功
	/// </summary>
	public static string BuySkinSuccess = "BuySkinSuccess";
	
	/// <summary>
	/// 聊天中数据异步请求后返回数据
	/// </summary>
	public static string ChatAsyn = "ChatAsyn";
	
	/// <summary>
	/// 聊天数据结构返回
	/// </summary>
	public static string ChatList = "ChatList";
	
	/// <summary>
	/// 小地图技能信息改变
	/// </summary>
	public static string SmallMapSkill = "SmallMapSkill";
	
	/// <summary>
	/// 幸运抽奖
	/// </summary>
	public static string LuckStart = "LuckStart";
	
	/// <summary>
	/// 幸运抽奖轮播
	/// </summary>
	public static string LuckStartRare = "LuckStartRare";
	
	/// <summary>
	/// 幸运抽奖刷新
	/// </summary>
	public static string LuckRefresh = "LuckRefresh";
	
	/// <summary>
	/// 幸运抽奖抽奖
	/// </summary>
	public static string LuckDraw = "LuckDraw";
	
	/// <summary>
	/// 幸运抽奖抽奖完成
	/// </summary>
	public static string LuckDrawFinish = "LuckDrawFinish";
	
	/// <summary>
	/// 黑名单加
	/// </summary>
	public static string AddBlack = "AddBlack";
	
	/// <summary>
	/// 黑名单删
	/// </summary>
	public static string RemoveBlack = "RemoveBlack";
	
	/// <summary>
	/// 黑名单获得列表
	/// </summary>
	public static string GetBlackList = "GetBlackList";

	/// <summary>
	/// 月卡是否存在
	/// </summary>
	public static string MonthCard = "MonthCard";

	/// <summary>
	/// 幸运转盘
	/// </summary>
	public static string TurnTableStart = "TurnTableStart";
	
	/// <summary> 
	/// 地图放大显示miniMap的lady
	/// </summary> 
	public static string EnlargeMap = "EnlargeMap";
	
	/// <summary>
	/// 地图变回原来状态
	/// </summary>
	public static string ReduceMap = "ReduceMap";
	
	/// <summary>
	/// 显示血块
	/// </summary>
	public static string ShowOre = "ShowOre";
	
	/// <summary>
	/// 隐藏血块
	/// </summary>
	public static string HideOre = "HideOre";
	
	/// <summary>
	/// 血块血量改变
	/// </summary>
	public static string OreHpUpdate = "OreHpUpdate";
	
	/// <summary>
	/// 充值成功
	/// </summary>
	public static string Recharge = "Recharge";
	
	/// <summary>
	/// 领取月卡后发起更新
	/// </summary>
	public static string MonthCardTakeReward = "MonthCardTakeReward";

	/// <summary>
	/// 限时活动
	/// </summary>
	public static string LimitTime = "LimitTime";

	/// <summary>
	/// 波数改变
	/// </summary>
	public static string WaveChange = "WaveChange";

	/// <summary>
	/// 得分改变
	/// </summary>
	public static string ScoreChange = "ScoreChange";

	/// <summary>
	/// 死亡读秒
	/// </summary>
	public static string DeadTimeDown = "DeadTimeDown";
	
	/// <summary>
	/// 限时时间
	/// </summary>
	public static string Timing = "Timing";
	
	/// <summary>
	/// 限时时间
	/// </summary>
	public static string FeatureTime = "FeatureTime";
	
	/// <summary>
	/// 神秘宝箱索引改变
	/// </summary>
	public static string MysteryIndexChange = "MysteryIndexChange";
	
	/// <summary>
	/// 显示克隆artifact
	/// </summary>
	public static string ShowCloneSelect = "ShowCloneSelect";
	
	/// <summary>
	/// 隐藏克隆artifact
	/// </summary>
	public static string HideCloneSelect = "HideCloneSelect";
	
	/// <summary>
	/// 克隆选择状态改变
	/// </summary>
	public static string CloneSelectState = "CloneSelectState";
	
	/// <summary>
	/// 克隆英雄改变
	/// </summary>
	public static string CloneHeroChange = "CloneHeroChange";
	
	/// <summary>
	/// miniMap英雄改变
	/// </summary>
	public static string SmallHeroChange = "SmallHeroChange";
	
	/// <summary>
	/// 敌方克隆英雄改变
	/// </summary>
	public static string CloneEnemyHeroChange = "CloneEnemyHeroChange";
	
	/// <summary>
	/// 特殊关卡任务add
	/// </summary>
	public static string SpecialTaskAdd = "SpecialTaskAdd";
	
	/// <summary>
	/// 错误警告3000
	/// </summary>
	public static string errorCode3000 = "errorCode3000";
	
	/// <summary>
	/// 特殊关卡任务score
	/// </summary>
	public static string SpecialTaskScoreChange = "SpecialTaskScoreChange";
	
	/// <summary>
	/// 特殊关卡任务change
	/// </summary>
	public static string SpecialStageChange  = "SpecialStageChange";
	
	
	/// <summary>
	/// NPC出场
	/// </summary>
    public static string ShowNpc = "ShowNpc";         
	
	
	/// <summary>
	/// NPC退场
	/// </summary>
    public static string HideNpc = "HideNpc";  
	
	
	/// <summary>
	/// 创建Pve英雄事件
	/// </summary>
	public static string CreatePveHero = "CreatePveHero";
	

	/// <summary>
	/// pve英雄死亡事件
	/// </summary>
	public static string PveHeroDead = "PveHeroDead";
	

	/// <summary>
	/// 每日刷新界面
	/// </summary>
	public static string NewDayRefresh = "NewDayRefresh";
	
	/// <summary>
	/// PVE每日刷新界面
	/// </summary>
	public static string LevelAwardRefresh = "LevelAwardRefresh";
	

	/// <summary>
	/// pve弹tip领奖
	/// </summary>
	public static string PveTipRewardShow = "PveTipRewardShow";
	

	/// <summary>
	/// 反应boss血能的改变
	/// </summary>
	public static string PveBossHpChange = "PveBossHpChange";
	

	/// <summary>
	/// Pve英雄复活
	/// </summary>
	public static string PveHeroRevive = "PveHeroRevive";
	

	/// <summary>
	/// 开始投票退出
	/// </summary>
	public static string PveQuitVote = "PveQuitVote";
	

	/// <summary>
	/// pvp请求面板隐藏
	/// </summary>
	public static string PvpQuitVotePanelShow = "PvpQuitVotePanelShow";
	
	/***赌场*/

	/// <summary>
	/// 进入赌场前
	/// </summary>
	public static string GambleIn = "GambleIn";
	/// <summary>
	/// 兑换完成
	/// </summary>
	public static string ExchangeFinish = "ExchangeFinish";


	/// <summary>
	/// ArmyBoss血量改变的事件
	/// </summary>
	public static string ArmyBossHpChange = "ArmyBossHpChange";
	
	
	/// <summary>
	/// battleTypeInfo发生变化
	/// </summary>
	public static string BattleTypeInfo = "BattleTypeInfo";
	
	
	/// <summary>
	/// 限时宝箱索引
	/// </summary>
	public static string LimitTimeBoxIndex = "LimitTimeBoxIndex";
	
	
	/// <summary>
	/// 升级
	/// </summary>
	public static string LevelUp = "LevelUp";

	/// <summary>
	/// 头像框改变
	/// </summary>
	public static string HeadBoxChange = "HeadBoxChange";

	/// <summary>
	/// 玩家通行证领取奖励
	/// </summary>
	public static string PassportGetReward = "PassportGetReward";

	/// <summary>
	/// hobby活动隐藏车的迷你位置
	/// </summary>
	public static string HideCarMiniPos = "HideCarMiniPos";
}
