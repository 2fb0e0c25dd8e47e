/*
 * Loads the game's static configuration tables into static dictionaries on BaseData. Each table is
 * read by a DataLoad coroutine that runs on View.main, and every read is awaited with yield
 * return, so tables finish one at a time in the order listed. battleInit loads a smaller set for
 * battle mode. init first runs DataLoad.load, then reads the full set, then builds grouped lookups
 * for passport levels and novice sign-in events. Each entry point ends by dispatching an event
 * through Model.eventManager, which is how other code learns that the maps are ready to read.
 * ReadChenMiJson separately fetches chenMi.json as raw text into ChenMiJsonStr.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class BaseData
{
	/// <summary>
	/// Has no initializer, so it stays null until the PassportLvBaseVo read in init fills it; the
	/// grouping loop in init iterates it and would throw NullReferenceException if it were still
	/// null.
	/// </summary>
	public static Dictionary<int, PassportLvBaseVo> PassportLvBaseMap;
	/// <summary>
	/// Grade, then Lv, to row, for passport rows whose ChangeSeason is 0; filled only by init.
	/// Dictionary.Add throws ArgumentException if two such rows share Grade and Lv, and also if
	/// init runs again while this map still holds the earlier entries.
	/// </summary>
	public static Dictionary<int, Dictionary<int, PassportLvBaseVo>> PassportLvDetailMap0 = new Dictionary<int, Dictionary<int, PassportLvBaseVo>>();
    /// <summary>
    /// Same Grade, then Lv, layout as PassportLvDetailMap0, but for rows whose ChangeSeason is 1;
    /// rows with any other ChangeSeason value go into neither map.
    /// </summary>
    public static Dictionary<int, Dictionary<int, PassportLvBaseVo>> PassportLvDetailMap1 = new Dictionary<int, Dictionary<int, PassportLvBaseVo>>();

    #region 基础数据 

    /// <summary>
    /// The maps in this region have no initializer and stay null until their table is read;
    /// battleInit reads only some of them, so after battleInit alone, maps such as SkillExpBaseMap
    /// are still null.
    /// </summary>
    public static Dictionary<int, HeroBaseVo> HeroBaseMap;
    public static Dictionary<int, SkillBaseVo> SkillBaseMap;
    public static Dictionary<int, BuffBaseVo> BuffBaseMap;
    public static Dictionary<int, FettersBaseVo> FettersBaseMap;
    public static Dictionary<int, MedalBaseVo> MedalBaseMap;
    public static Dictionary<int, MedalAdornBaseVo> MedalAdornBaseMap;
    public static Dictionary<int, MedalProBaseVo> MedalProBaseMap;
    public static Dictionary<int, MedalTabBaseVo> MedalTabBaseMap;
    public static Dictionary<int, MedalGetBaseVo> MedalGetBaseMap;
    /// <summary>
    /// Filled by readMapList rather than readMap, so one key maps to a list of rows instead of a
    /// single row.
    /// </summary>
    public static Dictionary<int, IList<HeroMedalBaseVo>> HeroMedalBaseMap;
    public static Dictionary<int, SkillExpBaseVo> SkillExpBaseMap;
    public static Dictionary<int, SkinIdBaseVo> SkinIdBaseMap;
    public static Dictionary<int, ExpBaseVo> ExpBaseMap;
    public static Dictionary<int, RankBaseVo> RankBaseMap;
    public static Dictionary<int, MAxRankBaseVo> MAxRankBaseMap;
    public static Dictionary<int, VariableBaseVo> VariableBaseMap;
    public static Dictionary<int, ErrorBaseVo> ErrorBaseMap;
    public static Dictionary<int, AiIsBaseVo> AiIsBaseMap;
    public static Dictionary<int, LoadingBaseVo> LoadingBaseMap;
    public static Dictionary<int, FortBaseVo> FortBaseMap;
    public static Dictionary<int, AchievementBaseVo> AchievementBaseMap;
    public static Dictionary<int, SignBaseVo> SignBaseMap;
	public static Dictionary<int, OpenBaseVo> OpenBaseMap;
    public static Dictionary<int, HolidayBaseVo> HolidayBaseMap;
    public static Dictionary<int, DailyTaskBaseVo> DailyTaskBaseMap;
    public static Dictionary<int, WeekAwardBaseVo> WeekAwardBaseMap;
    public static Dictionary<int, IconBaseVo> IconBaseMap;
    public static Dictionary<int, PictureFrameBaseVo> PictureFrameBaseMap;
    /// <summary>
    /// List-valued like HeroMedalBaseMap; loaded through readMapList in init only.
    /// </summary>
    public static Dictionary<int, IList<LockConBaseVo>> LockConBaseMap;
    public static Dictionary<int, ArmyShopBaseVo> ArmyShopBaseMap;
    public static Dictionary<int, DevoteAwardBaseVo> DevoteAwardBaseMap;
    public static Dictionary<int, LuckbaokuBaseVo> LuckbaokuBaseMap;
    public static Dictionary<int, ArmyGoodBaseVo> ArmyGoodBaseMap;
    public static Dictionary<int, ActionToolBaseVo> ActionToolBaseMap;
    public static Dictionary<int, ChipBaseVo> ChipBaseMap;
    public static Dictionary<int, VIPFelfareBaseVo> VIPFelfareBaseMap;
    /// <summary>
    /// List-valued; one key can hold several gift rows.
    /// </summary>
    public static Dictionary<int, IList<GiftBaseVo>> GiftBaseMap;
    public static Dictionary<int, HeroBattleAwardBaseVo> HeroBattleAwardBaseMap;
    public static Dictionary<int, OreCarBaseVo> OreCarBaseMap;
    public static Dictionary<int, RechargeBaseVo> RechargeBaseMap;
    public static Dictionary<int, MonsterBaseVo> MonsterBaseMap;
    public static Dictionary<int, HeroStarBaseVo> HeroStarBaseMap;
    public static Dictionary<int, DefAwardBaseVo> DefAwardBaseMap;
    public static Dictionary<int, AchievementLevelBaseVo> AchievementLevelBaseMap;
    public static Dictionary<int, OfficialBaseVo> OfficialBaseMap;
    public static Dictionary<int, SpecialTaskBaseVo> SpecialTaskBaseMap;
    public static Dictionary<int, LevelAwardBaseVo> LevelAwardBaseMap;
    /// <summary>
    /// List-valued; loaded through readMapList in init.
    /// </summary>
    public static Dictionary<int, IList<ActionBoxBaseVo>> ActionBoxBaseMap;
    public static Dictionary<int, TopCompetitionBaseVo> TopCompetitionBaseMap;
	public static Dictionary<int, InviteTaskBaseVo> InviteTaskBaseMap;
	public static Dictionary<int, CrystalShopBaseVo> CrystalShopBaseMap;
    public static Dictionary<int, ArmyBossBaseVo> ArmyBossBaseMap;
    public static Dictionary<int, ArmyWarehouseBaseVo> ArmyWarehouseBaseMap;
    public static Dictionary<int, ArmyTaskBaseVo> ArmyTaskBaseMap;
    public static Dictionary<int, ArmyWeekAwardBaseVo> ArmyWeekAwardBaseMap;
    public static Dictionary<int, BattleTreasureBaseVo> BattleTreasureBaseMap;
    //新增加
    public static Dictionary<int, HeroChallengeBaseVo> HeroChallengeBaseMap;
    public static Dictionary<int, ChessboardDiceBaseVo> ChessboardDiceBaseMap;
    public static Dictionary<int, ChessboardDrawBaseVo> ChessboardDrawBaseMap;
    public static Dictionary<int, HonorScoreRightsBaseVo> HonorScoreRightsBaseMap;
    /// <summary>
    /// List-valued; loaded through readMapList in init.
    /// </summary>
    public static Dictionary<int, IList<HonorScoreBaseVo>> HonorScoreBaseMap;
    public static Dictionary<int, AbuseWordBaseVo> AbuseWordBaseMap;
    public static Dictionary<int, VipStoneBaseVo> VipStoneBaseMap;
    public static Dictionary<int, ItemBaseVo> ItemBaseMap;
    public static Dictionary<int, RelationshipBaseVo> RelationshipBaseMap;
    public static Dictionary<int, FriendShopBaseVo> FriendShopBaseMap;
    public static Dictionary<int, StoreBaseVo> StoreBaseMap;
    public static Dictionary<int, LimitedOfferBoxBaseVo> LimitedOfferBoxBaseMap;
    /// <summary>
    /// Nested map filled by readBuffMapList, which only battleInit calls; init never reads this
    /// table.
    /// </summary>
    public static Dictionary<int, Dictionary<int, SubBuffBaseVo>> SubBuffBaseMap;
    public static Dictionary<int, PassportExtraExpBaseVo> PassportExtraExpBaseMap;
    public static Dictionary<int, PassportShopBaseVo> PassportShopBaseMap;
    public static Dictionary<int, PassportTaskBaseVo> PassportTaskBaseMap;
    public static Dictionary<int, PassportTimeBaseVo> PassportTimeBaseMap;
    public static Dictionary<int, TwoYearsLotteryBaseVo> TwoYearsLotteryBaseMap;
    public static Dictionary<int, NoPutBackCostBaseVo> NoPutBackCostBaseMap;
    public static Dictionary<int, NoPutBackLotteryBaseVo> NoPutBackLotteryBaseMap;
    public static Dictionary<int, FightShowToolBaseVo> FightShowToolBaseMap;
    public static Dictionary<int, ExclusiveExchangeBaseVo> ExclusiveExchangeBaseMap;
    public static Dictionary<int, EveryChargeActionBaseVo> EveryChargeActionBaseMap;
    public static Dictionary<int, EventTaskBaseVo> EventTaskBaseMap;
    public static Dictionary<int, EventTypeBaseVo> EventTypeBaseMap;
    public static Dictionary<int, DropBaseVo> DropBaseMap;
    public static Dictionary<int, EasyConvertBaseVo> EasyConvertBaseMap;
    public static Dictionary<int, EmoticonManagementBaseVo> EmoticonManagementBaseMap;
    public static Dictionary<int, ToolBaseVo> ToolBaseMap;
    #endregion

    /// <summary>
    /// Raw text of chenMi.json, assigned only when ReadChenMiJson finishes; null before that.
    /// </summary>
    public static string ChenMiJsonStr;

    /// <summary>
    /// 战斗模式下的数据加载
    /// </summary>
    /// <returns>The init.</returns>
    public static IEnumerator battleInit()
    {
        // Writes to the Unity console so the battle-mode load can be seen in logs.
        Debug.Log("battleInit");
        //Hero
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroBaseVo>(typeof(BaseData)));
        // SKILL
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SkillBaseVo>(typeof(BaseData)));
        // BUFF
        yield return View.main.StartCoroutine(DataLoad.readMap<int, BuffBaseVo>(typeof(BaseData)));
        // 羁绊
        yield return View.main.StartCoroutine(DataLoad.readMap<int, FettersBaseVo>(typeof(BaseData)));
        // 守卫
        yield return View.main.StartCoroutine(DataLoad.readMap<int, FortBaseVo>(typeof(BaseData)));
        // AI
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AiIsBaseVo>(typeof(BaseData)));
        // MEDAL
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalBaseVo>(typeof(BaseData)));
        // The medal tables load one after another, directly after MedalBaseVo, matching their
        // order in init.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalAdornBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalProBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalTabBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalGetBaseVo>(typeof(BaseData)));
        // Uses readMapList, so HeroMedalBaseMap gets a list of rows per key.
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, HeroMedalBaseVo>(typeof(BaseData)));
        // PVP
        yield return View.main.StartCoroutine(DataLoad.readMap<int, OreCarBaseVo>(typeof(BaseData)));
        // 怪物
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MonsterBaseVo>(typeof(BaseData)));
        // 玩家等级
        yield return View.main.StartCoroutine(DataLoad.readMap<int, OfficialBaseVo>(typeof(BaseData)));
        //英雄关卡
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroChallengeBaseVo>(typeof(BaseData)));
		//各等级加成
		yield return View.main.StartCoroutine(DataLoad.readBuffMapList<int, SubBuffBaseVo>(typeof(BaseData)));

        // The loads span many frames, so listeners must wait for BattleDataLoaded rather than read
        // the maps straight after calling battleInit.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.BattleDataLoaded, null));
        // Yields one more frame after the event before the coroutine ends.
        yield return null;
    }
    /// <summary>
    /// Starts as an empty dictionary, unlike the maps in the region above; init reads
    /// EventNoviceBaseVo rows for it and then groups them by day.
    /// </summary>
    public static Dictionary<int, EventNoviceBaseVo> EventNoviceBaseMap = new Dictionary<int, EventNoviceBaseVo>();
    /// <summary>
    /// Day to the list of Sign-type novice rows for that day, sorted by their sort field; filled
    /// only in init.
    /// </summary>
    public static Dictionary<int, List<EventNoviceBaseVo>> EventNoviceBaseMap1 = new Dictionary<int, List<EventNoviceBaseVo>>();//分天

    #region 添加需要加载的表
    /// <summary>
    /// These maps start empty and are read only by init, near the end of its list; battleInit
    /// leaves them empty.
    /// </summary>
    public static Dictionary<int, ChipFuseBaseVo> ChipFuseBaseMap = new Dictionary<int, ChipFuseBaseVo>();
    public static Dictionary<int, ChipShowBaseVo> ChipShowBaseMap = new Dictionary<int, ChipShowBaseVo>();
    public static Dictionary<int, ExclusiveLotteryBaseVo> ExclusiveLotteryBaseMap = new Dictionary<int, ExclusiveLotteryBaseVo>();
    public static Dictionary<int, CrystalBaseVo> CrystalBaseMap = new Dictionary<int, CrystalBaseVo>();
    public static Dictionary<int, NewYearSignBaseVo> NewYearSignBaseMap = new Dictionary<int, NewYearSignBaseVo>();
    public static Dictionary<int, SeasonShopBaseVo> SeasonShopBaseMap = new Dictionary<int, SeasonShopBaseVo>();
    public static Dictionary<int, HeroLotteryBaseVo> HeroLotteryBaseMap = new Dictionary<int, HeroLotteryBaseVo>();
    public static Dictionary<int, AstrologyBaseVo> AstrologyBaseMap = new Dictionary<int, AstrologyBaseVo>();
    public static Dictionary<int, OpenLvBaseVo> OpenLvBaseMap = new Dictionary<int, OpenLvBaseVo>();
    public static Dictionary<int, ICChipBaseVo> ICChipBaseMap = new Dictionary<int, ICChipBaseVo>();
    public static Dictionary<int, ICCostBaseVo> ICCostBaseMap = new Dictionary<int, ICCostBaseVo>();
    #endregion



    /// <returns>The init.</returns>
    public static IEnumerator init()
    {
        // Yielding the IEnumerator runs DataLoad.load as a nested coroutine, so it completes
        // before any table read below begins.
        yield return DataLoad.load();

        //Hero
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroBaseVo>(typeof(BaseData)));
        // SKILL
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SkillBaseVo>(typeof(BaseData)));
        // BUFF
        yield return View.main.StartCoroutine(DataLoad.readMap<int, BuffBaseVo>(typeof(BaseData)));
        // 羁绊
        yield return View.main.StartCoroutine(DataLoad.readMap<int, FettersBaseVo>(typeof(BaseData)));
        // MEDAL
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalBaseVo>(typeof(BaseData)));
        // The medal tables follow MedalBaseVo in the same order used by battleInit.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalAdornBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalProBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalTabBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MedalGetBaseVo>(typeof(BaseData)));
        // List-valued read; each key gets every matching hero medal row.
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, HeroMedalBaseVo>(typeof(BaseData)));
        // 技能经验
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SkillExpBaseVo>(typeof(BaseData)));
        // The SkinId
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SkinIdBaseVo>(typeof(BaseData)));
        // 经验表
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ExpBaseVo>(typeof(BaseData)));
        // Rank tables load right after the experience table.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, RankBaseVo>(typeof(BaseData)));
        // Second rank table, read straight after RankBaseVo.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MAxRankBaseVo>(typeof(BaseData)));
        // 变量（建筑等级对应加成）
        yield return View.main.StartCoroutine(DataLoad.readMap<int, VariableBaseVo>(typeof(BaseData)));
        // 错误信息
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ErrorBaseVo>(typeof(BaseData)));
        // AI
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AiIsBaseVo>(typeof(BaseData)));
        // 加载界面
        yield return View.main.StartCoroutine(DataLoad.readMap<int, LoadingBaseVo>(typeof(BaseData)));
        // Fort
        yield return View.main.StartCoroutine(DataLoad.readMap<int, FortBaseVo>(typeof(BaseData)));
        //成就
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AchievementBaseVo>(typeof(BaseData)));
		//功能开放
		yield return View.main.StartCoroutine(DataLoad.readMap<int, OpenBaseVo>(typeof(BaseData)));
        // 签到
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SignBaseVo>(typeof(BaseData)));
		// 节日（月签）
		yield return View.main.StartCoroutine(DataLoad.readMap<int, HolidayBaseVo>(typeof(BaseData)));
        // 日常任务
        yield return View.main.StartCoroutine(DataLoad.readMap<int, DailyTaskBaseVo>(typeof(BaseData)));
        // 周任务
        yield return View.main.StartCoroutine(DataLoad.readMap<int, WeekAwardBaseVo>(typeof(BaseData)));
        // 头像
        yield return View.main.StartCoroutine(DataLoad.readMap<int, IconBaseVo>(typeof(BaseData)));
        // 头像框
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PictureFrameBaseVo>(typeof(BaseData)));
        // 功能限制
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, LockConBaseVo>(typeof(BaseData)));
        //公会特权
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyShopBaseVo>(typeof(BaseData)));
        // 贡献奖励
        yield return View.main.StartCoroutine(DataLoad.readMap<int, DevoteAwardBaseVo>(typeof(BaseData)));
        // 幸运宝库
        yield return View.main.StartCoroutine(DataLoad.readMap<int, LuckbaokuBaseVo>(typeof(BaseData)));
        // 公会商店
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyGoodBaseVo>(typeof(BaseData)));
        // 功能开放道具
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ActionToolBaseVo>(typeof(BaseData)));
        // 碎片
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ChipBaseVo>(typeof(BaseData)));
        // VIP
        yield return View.main.StartCoroutine(DataLoad.readMap<int, VIPFelfareBaseVo>(typeof(BaseData)));
        // 礼包
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, GiftBaseVo>(typeof(BaseData)));
        // 关卡奖励
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroBattleAwardBaseVo>(typeof(BaseData)));
        // PVP
        yield return View.main.StartCoroutine(DataLoad.readMap<int, OreCarBaseVo>(typeof(BaseData)));
        // 充值
        yield return View.main.StartCoroutine(DataLoad.readMap<int, RechargeBaseVo>(typeof(BaseData)));
        // 怪物
        yield return View.main.StartCoroutine(DataLoad.readMap<int, MonsterBaseVo>(typeof(BaseData)));
        // 星将
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroStarBaseVo>(typeof(BaseData)));
        // 营地
        yield return View.main.StartCoroutine(DataLoad.readMap<int, DefAwardBaseVo>(typeof(BaseData)));
        // 成就
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AchievementLevelBaseVo>(typeof(BaseData)));
        // 玩家等级
        yield return View.main.StartCoroutine(DataLoad.readMap<int, OfficialBaseVo>(typeof(BaseData)));
        // 特殊任务
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SpecialTaskBaseVo>(typeof(BaseData)));
        // 等级奖励
        yield return View.main.StartCoroutine(DataLoad.readMap<int, LevelAwardBaseVo>(typeof(BaseData)));
        // 每日活动宝箱奖励
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, ActionBoxBaseVo>(typeof(BaseData)));
        //巅峰对决
        yield return View.main.StartCoroutine(DataLoad.readMap<int, TopCompetitionBaseVo>(typeof(BaseData)));
        //邀请任务
		yield return View.main.StartCoroutine(DataLoad.readMap<int, InviteTaskBaseVo>(typeof(BaseData)));
        //水晶商店
		yield return View.main.StartCoroutine(DataLoad.readMap<int, CrystalShopBaseVo>(typeof(BaseData)));
        // 公会Boss
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyBossBaseVo>(typeof(BaseData)));
        // Part of the guild group, between the guild boss and guild task tables.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyWarehouseBaseVo>(typeof(BaseData)));
        // 公会任务
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyTaskBaseVo>(typeof(BaseData)));
        // 公会周奖励
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ArmyWeekAwardBaseVo>(typeof(BaseData)));
        // 关卡宝箱-神选宝箱
        yield return View.main.StartCoroutine(DataLoad.readMap<int, BattleTreasureBaseVo>(typeof(BaseData)));
        // 新增加
        // 挑战关卡
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroChallengeBaseVo>(typeof(BaseData)));
        // 棋盘骰子
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ChessboardDiceBaseVo>(typeof(BaseData)));
        // 棋盘抽奖
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ChessboardDrawBaseVo>(typeof(BaseData)));
        // 荣耀积分宝箱
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HonorScoreRightsBaseVo>(typeof(BaseData)));
        // 荣耀积分收益
        yield return View.main.StartCoroutine(DataLoad.readMapList<int, HonorScoreBaseVo>(typeof(BaseData)));
        // 敏感词
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AbuseWordBaseVo>(typeof(BaseData)));
        // Loaded between the sensitive-word table and the item table.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, VipStoneBaseVo>(typeof(BaseData)));
        // 道具
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ItemBaseVo>(typeof(BaseData)));
        // 好友表
        yield return View.main.StartCoroutine(DataLoad.readMap<int, RelationshipBaseVo>(typeof(BaseData)));
        //好友商店
		yield return View.main.StartCoroutine(DataLoad.readMap<int, FriendShopBaseVo>(typeof(BaseData)));
        //商店表
        yield return View.main.StartCoroutine(DataLoad.readMap<int, StoreBaseVo>(typeof(BaseData)));
        //限时优惠
        yield return View.main.StartCoroutine(DataLoad.readMap<int, LimitedOfferBoxBaseVo>(typeof(BaseData)));

        //通行证增加对应等级数量
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PassportLvBaseVo>(typeof(BaseData)));
        // The other passport tables load right after PassportLvBaseVo; only PassportLvBaseMap is
        // used by the grouping loop below.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PassportExtraExpBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PassportShopBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PassportTaskBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, PassportTimeBaseVo>(typeof(BaseData)));
        // The lottery tables continue the same sequential reads; each waits for the one before it.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, TwoYearsLotteryBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, NoPutBackCostBaseVo>(typeof(BaseData)));
        // Last table of the passport and lottery group.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, NoPutBackLotteryBaseVo>(typeof(BaseData)));

        // From here on, tables are read with no grouping comments, still strictly in sequence.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, FightShowToolBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ExclusiveExchangeBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EveryChargeActionBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EventTaskBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EventTypeBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, DropBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EasyConvertBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EmoticonManagementBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ToolBaseVo>(typeof(BaseData)));
        // Must finish before the novice grouping loop further down, which iterates
        // EventNoviceBaseMap.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, EventNoviceBaseVo>(typeof(BaseData)));
        // The tables from here to ICCostBaseVo fill the maps declared with empty initializers in
        // the region above.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ChipFuseBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ChipShowBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ExclusiveLotteryBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, CrystalBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, NewYearSignBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, SeasonShopBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, HeroLotteryBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, AstrologyBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, OpenLvBaseVo>(typeof(BaseData)));
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ICChipBaseVo>(typeof(BaseData)));
        // Last table read; every table is loaded once this returns.
        yield return View.main.StartCoroutine(DataLoad.readMap<int, ICCostBaseVo>(typeof(BaseData)));


        // Splits passport level rows by ChangeSeason into the two detail maps. For example, a row
        // with Grade 2, Lv 5 and ChangeSeason 1 ends up at PassportLvDetailMap1[2][5].
        foreach (var item in PassportLvBaseMap)
        {
            // ChangeSeason selects the target map; only the values 0 and 1 are handled.
            switch (item.Value.ChangeSeason)
            {
                // Creates the inner Grade dictionary the first time a grade is seen, then adds the
                // row under its Lv.
                case 0:
                    if (!PassportLvDetailMap0.ContainsKey(item.Value.Grade))
                    {
                        PassportLvDetailMap0.Add(item.Value.Grade, new Dictionary<int, PassportLvBaseVo>());
                    }
                    // Add, not the indexer, so a repeated Lv within one Grade throws rather than
                    // overwriting the earlier row.
                    PassportLvDetailMap0[item.Value.Grade].Add(item.Value.Lv, item.Value);
                    break;
                // Same steps as case 0, into PassportLvDetailMap1.
                case 1:
                    if (!PassportLvDetailMap1.ContainsKey(item.Value.Grade))
                    {
                        PassportLvDetailMap1.Add(item.Value.Grade, new Dictionary<int, PassportLvBaseVo>());
                    }
                    // As in case 0, a duplicate Lv within a Grade throws here.
                    PassportLvDetailMap1[item.Value.Grade].Add(item.Value.Lv, item.Value);
                    break;
                // Rows with any other ChangeSeason value are dropped from both detail maps but
                // stay in PassportLvBaseMap.
                default:
                    break;
            }
        }

        // Groups novice event rows by day; runs after all reads, so EventNoviceBaseMap holds its
        // loaded rows by now.
        foreach (var item in EventNoviceBaseMap)
        {
            // Only Sign-type rows are grouped; other types stay reachable only through
            // EventNoviceBaseMap.
            if (item.Value.Type == (int)EventType.Sign)
            {
                // Creates the day's list the first time that day appears.
                if (!EventNoviceBaseMap1.ContainsKey(item.Value.Day))
                {
                    EventNoviceBaseMap1.Add(item.Value.Day, new List<EventNoviceBaseVo>());
                }
                // Rows are appended in dictionary iteration order; the sort below sets the final
                // order.
                EventNoviceBaseMap1[item.Value.Day].Add(item.Value);
            }
        }

        // Runs as a separate pass because a day's list is complete only after every row has been
        // grouped.
        foreach (var item in EventNoviceBaseMap1)
        {
            // Ascending by sort; for example, rows with sort 3, 1, 2 become 1, 2, 3. List.Sort is
            // not stable, so rows with equal sort values may come out in any order.
            item.Value.Sort((EventNoviceBaseVo vo, EventNoviceBaseVo baseVo) => { return vo.sort.CompareTo(baseVo.sort); });
        }


        // Dispatched only after the grouped maps are built, so DataLoaded listeners can read both
        // the raw tables and the grouped lookups.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.DataLoaded, null));
        // Yields one more frame before the coroutine ends.
        yield return null;
    }
    /// <summary>
    /// Fetches chenMi.json through AssetBundleManager and waits for it frame by frame, starting the
    /// request again after an error.
    /// </summary>
    private static IEnumerator ReadChenMiJson()
    {
        // Set to null first, then replaced by the request returned from loadStream.
        WWW www = null;
        www = AssetBundleManager.loadStream("chenMi.json");
        // Polls once per frame until the current request reports isDone.
        while (!www.isDone)
        {
            yield return null;
            // Checked only after a frame has passed; an error replaces the request, and the loop
            // goes on waiting on the new one.
            if (www.error != null)
            {
                // Starts a fresh request for the same file name; there is no limit on how many
                // times this can repeat.
                www = AssetBundleManager.loadStream("chenMi.json");
            }
        }
        // Reads the text of whichever request finished last; ChenMiJsonStr stays null until this
        // line runs.
        ChenMiJsonStr = www.text;
    }
}
