/*
 * Keeps one process-wide instance of each proxy type in public static fields that other code reads
 * directly. init fills most of them in a fixed order: many are built by calling initSet on a new
 * object and casting its result back, and the rest by plain construction. Until init runs, and for
 * any field it does not assign, a field holds its default value. timeProxy is the exception,
 * because its field initializer creates it. init only calls its init method, then asks Unity to
 * unload assets that nothing references.
 */
using UnityEngine;
/// <summary>
/// Every member is static, so there is a single set of proxies per process. The fields are public
/// and writable, so any code can replace an instance after init has stored it.
/// </summary>
public class Proxy
{
	/// <summary>
	/// Like most fields here, this one is assigned in init as new T().initSet() as T. If initSet
	/// returns an object that is not a T, the as cast stores null instead of throwing. A null here
	/// after init therefore traces back to what initSet returned.
	/// </summary>
	public static BattleSelectProxy battleSelectProxy;
	
	public static BattleProxy battleProxy;
	
	public static IndexSceneProxy indexSceneProxy;
	
	public static MedalProxy medalProxy;
	
	public static ArmyProxy armyProxy;
	
	public static BattleLoadingProxy battleLoadingProxy;
	
	public static BattlePrepareProxy battlePrepareProxy;
	
	public static BattleRewardProxy battleRewardProxy;
	
	public static InputIDProxy inputIDProxy;
	
	public static ShopProxy shopProxy;
	
	public static HeroProxy heroProxy;
	
	public static HeroInfoProxy heroInfoProxy;
	
	public static RankProxy rankProxy;
	
	public static UserProxy userProxy;
	
	public static MailProxy mailProxy;
	
	/// <summary>
	/// init never assigns this field, although it does assign achievement2Proxy, so this one keeps
	/// its default value after init.
	/// </summary>
	public static AchievementProxy achievementProxy;
	
	/// <summary>
	/// init does not assign this field, nor a few others declared here (for example
	/// turnTableProxy, luckWheelProxy, and generalProxy, whose key GeneralV2Proxy serves);
	/// they hold their default until set outside init.
	/// </summary>
	public static LuckProxy luckProxy;
	
	/// <summary>
	/// init sets this by plain construction, with no initSet call.
	/// </summary>
	public static LuckV2Proxy luckV2Proxy;
	
	public static BattleRankProxy battleRankProxy;
	
	public static TurnTableProxy turnTableProxy;
	
	public static BattleLookProxy battleLookProxy;
	
	public static SelectServerProxy selectServerProxy;
	
	public static QQBlueMoneyProxy qqBlueMoneyProxy;
	
	public static BattleBanProxy battleBanProxy;
	
	public static Achievement2Proxy achievement2Proxy;
	
	public static DrawProxy drawProxy;
	
	public static OfficialProxy officialProxy;
	
	public static OlderRecallProxy olderRecallProxy;
	
	public static SparShopProxy sparShopProxy;
	
	public static SpringLuckBagProxy springLuckBagPrxoy;
	
	public static SpringTreeProxy springTreeProxy;
	
	public static HeroSpringDrawProxy heroSpringDrawProxy;
	
	public static ArmyNewProxy armyNewProxy;
	
	public static ArmyDepotProxy armyDepotProxy;
	
	public static BattleArmyRewardProxy battleArmyRewardProxy;
	
	public static BattleBoxProxy battleBoxProxy;
	
	public static ChessboardDiceProxy chessboardDiceProxy;
	
	public static VipStoneProxy vipStoneProxy;
	
	/// <summary>
	/// init never assigns this field, so it keeps its default value after init.
	/// </summary>
	public static PassportProxy passportProxy;
	
	public static NewPassportProxy newPassportProxy;
	
	public static NewPassportV2Proxy newPassportV2Proxy;
	
    /// <summary>
    /// From here through chatProxy, init assigns each field with initSet, in the same order as they
    /// are declared.
    /// </summary>
    public static ArrowProxy arrowProxy;

    public static RewardTipProxy rewardTipProxy;
	
	public static SlowRewardTipProxy slowRewardTipProxy;
	
	public static ShopTipProxy shopTipProxy;
	
	public static TextTipProxy textTipProxy;
	
	public static HeroAttriProxy heroAttriProxy;
	
	public static CountdownTipProxy countdownTipProxy;
	
	public static ErrorcodeTipProxy errorcodeTipProxy;
	
	public static TeamTipProxy teamTipProxy;
	
	public static BattleDataProxy battleDataProxy;
	
	public static MedalAdornTipProxy medalAdornTipProxy;
	
	public static ChatProxy chatProxy;
	
	public static FriendTipProxy friendTipProxy;
	
	public static FriendTip2Proxy friendTip2Proxy;
	
	public static IntroduceTipProxy introduceTipProxy;
	
	public static SignInProxy signInProxy;
	
	public static MedalShopProxy medalShopProxy;
	
	public static MedalShopTipProxy medalShopTipProxy;
	
	public static TaskDailyTipProxy taskDailyTipProxy;
	
	public static GxTipProxy gxTipProxy;
	
	public static DescTipProxy descTipProxy;
	
	public static ArmyTipProxy armyTipProxy;
	
	public static ArmyChangeTipProxy armyChangeTipProxy;
	
	public static ArmyChangeTipSelectedProxy armyChangeTipSelectedProxy;
	
	public static ArmyNameTipProxy armyNameTipProxy;
	
	public static ArmyGxTipProxy armyGxTipProxy;
	
	public static ArmyJoinSetTipProxy armyJoinSetTipProxy;
	
	public static LuckyBagTipProxy luckyBagTipProxy;
	
	public static LuckyBagSendTipProxy luckyBagSendTipProxy;

	public static ArmyNameJunLingTipProxy armyNameJunLingTipProxy;

	public static ProjectTipProxy projectTipProxy;

	public static ModifyNameTipProxy modifyNameTipProxy;

	public static LuckyActivityProxy luckyActivityProxy;

	/// <summary>
	/// The field has the same name as its type. C# resolves such a name by context, so in init new
	/// VIPProxy() still names the type while Proxy.VIPProxy names this field. It is set by plain
	/// construction, without initSet.
	/// </summary>
	public static VIPProxy VIPProxy;

	public static UserMoneyProxy userMoneyProxy;

	public static RechargeTipProxy rechargeTipProxy;

	public static ExchangeTipProxy exchangeTipProxy;

	public static MonthCardTipProxy monthCardTipProxy;

	/// <summary>
	/// init never assigns this field, unlike the tip proxies declared on either side of it, so it
	/// keeps its default value after init.
	/// </summary>
	public static TurnTableTipProxy turnTableTipProxy;

	public static ArmyGoodTipProxy armyGoodTipProxy;

	public static ArmyGood2TipProxy armyGood2TipProxy;
	
	public static HeroPkTipProxy heroPkTipProxy;

	public static HeroPkTreasureTipProxy heroPkTreasureTipProxy;

	public static QQBlueProxy qqBlueProxy;

	public static WeDuanProxy weDuanProxy;

	public static EscapeTipProxy escapeTipProxy;

	public static HeroStarTipProxy heroStarTipProxy;

    /// <summary>
    /// init sets this by plain construction, between two fields that are built with initSet.
    /// </summary>
    public static TurnTableTwoProxy turnTableTwoProxy;

	public static HeroStarExchangeTipProxy heroStarExchangeTipProxy;

	public static HeroStarInfoTipProxy heroStarInfoTipProxy;

	public static LuckWheelProxy luckWheelProxy;

	public static LuckRechargeProxy luckRechargeProxy;

	public static BattleArmyProxy battleArmyProxy;

	public static BattleSkillTipProxy battleSkillTipProxy;

	public static Achievement2TipProxy achievement2TipProxy;

    public static AchievementReawrdTipProxy achievementReawrdTipProxy;

	public static BuyLuckyTipProxy buyLuckyTipProxy;

	public static BattlePvETipProxy battlePvETipProxy;

	public static CommonExchangeTipProxy commonExchangeTipProxy;

	/// <summary>
	/// This field and the five declared below it are set in init by plain construction. The tip
	/// fields declared just above are built with initSet instead.
	/// </summary>
	public static CommonNoticTipProxy commonNoticTipProxy;

	public static LuckyTreasureTipProxy luckyTreasureTipProxy;

	public static PvpCountdownTipProxy pvpCountdownTipProxy;

	public static MatchBoardTipProxy matchBoardTipProxy;

	public static CompetitionGambleTipProxy competitionGambleTipProxy;

	public static LinkPageTipProxy linkPageTipProxy;

	public static ArmyNewLuckBagTipProxy armyNewLuckBagTipProxy;

	public static ArmyNewGoodDevoteTipProxy armyNewGoodDevoteTipProxy;

	public static YearCelebrateProxy yearCelebrateProxy;

	public static OneBuyProxy oneBuyProxy;

	public static EveryChargeProxy everyChargeProxy;

	public static FourHeroProxy fourHeroProxy;

	public static ValentineProxy valentineProxy;

	public static CarnivalProxy carnivalProxy;

	public static ObonProxy obonProxy;

	public static GeneralProxy generalProxy;

	/// <summary>
	/// init never assigns this field; only lookForPersonV2Proxy is set there.
	/// </summary>
	public static LookForPersonProxy lookForPersonProxy;

	public static LookForPersonV2Proxy lookForPersonV2Proxy;
	
	public static ZhongQiuProxy zhongQiuProxy;

	public static ScreenTimeProxy screenTimeProxy;

	public static ScreenTimeDetailProxy screenTimeDetailProxy;

	public static GuoQingProxy guoQingProxy;

	public static PickUpRubbishProxy pickUpRubbishProxy;

	public static HalloweenProxy halloweenProxy;

	public static DoubleElevenProxy doubleElevenProxy;

	public static SevenDayActivityProxy sevenDayActivityProxy;

	public static RevelEncoreProxy revelEncoreProxy;

	public static ChipMixShopProxy chipMixShopProxy;

	public static ThanksgivingProxy thanksgivingProxy;

	public static InterstellarSpyProxy interstellarSpyProxy;

	public static DoubleTwelveProxy doubleTwelveProxy;

	public static ChristmasProxy christmasProxy;

	public static NewYearDayProxy newYearDayProxy;

	public static LabaFestivalProxy labaFestivalProxy;

	public static EndofPeriodWishProxy endofPeriodWishProxy;

	public static SpringRedpackProxy springRedpackProxy;

	public static CommonDesTipProxy commonDesTipProxy;

	public static LimitActivityCommonShopPanelProxy limitActivityCommonShopPanelProxy;

	public static LimitActivityCommonBuyGiftProxy limitActivityCommonBuyGiftProxy;

	public static LimitActivityCommonExchangeAwardPanelProxy limitActivityCommonExchangeAwardPanelProxy;

	public static SpringActListProxy springActListProxy;

	public static MicegetTreasureProxy micegetTreasureProxy;

	public static MoonlightCleanProxy moonlightCleanProxy;

	public static ShuKingdomGeneralProxy shuKingdomGeneralProxy;

	public static WelcomThegodProxy welcomThegodProxy;

	public static LanternFestivalProxy lanternFestivalProxy;

	public static ValentineDayProxy valentineDayProxy;

	public static DragonLookingUpProxy dragonLookingUpProxy;

	public static OpenRedpackProxy openRedpackProxy;

	public static BigStomachV2Proxy bigStomachV2Proxy;

	public static WomensDayProxy womensDayProxy;

	public static JiangZiyaActivityProxy jiangZiyaActivityProxy;

    public static WolveDocDiceProxy wolveDocDiceProxy;

	public static LuoZiWuHuiProxy luoZiWuHuiProxy;

	public static HappyCraneMachineProxy happyCraneMachineProxy;

	public static HuaMulanActivityProxy huaMulanActivityProxy;

	public static LongYueYeTanProxy longYueYeTanProxy;

	public static HuaZhaQingYuanActivityProxy huaZhaQingYuanActivityProxy;

	public static HuaiJinWoYuProxy huaiJinWoYuProxy;

	public static LuckWheelV2Proxy luckWheelV2Proxy;

	public static GeneralV2Proxy generalV2Proxy;

	public static LateConfessionProxy lateConfessionProxy;

	public static CandyFightProxy candyFightProxy;

	public static LimitActivity64Proxy limitActivity64Proxy;

	public static LimitActivity65Proxy limitActivity65Proxy;
	
	/// <summary>
	/// Instances carry no state because every member is static; all proxies are reached through the
	/// class itself.
	/// </summary>
	public Proxy()
	{
	}
	
	/// <summary>
	/// Builds and stores the proxies one statement after another, in the order written. A
	/// constructor or initSet that reads another Proxy field sees only the fields assigned above
	/// it. For example, during the battleSelectProxy assignment, userProxy and inputIDProxy are
	/// already set but chatProxy is not. Calling init again replaces each assigned field with a
	/// fresh instance, while any reference kept to an earlier instance still points at the old one.
	/// </summary>
	public static void init()
	{
		// userProxy is assigned first, so it is already set when every later constructor or
		// initSet call in init runs.
		Proxy.userProxy = new UserProxy().initSet() as UserProxy;
		Proxy.inputIDProxy = new InputIDProxy().initSet() as InputIDProxy;
        Proxy.battleSelectProxy = new BattleSelectProxy().initSet() as BattleSelectProxy;
        Proxy.battleProxy = new BattleProxy().initSet() as BattleProxy;
        Proxy.indexSceneProxy = new IndexSceneProxy().initSet() as IndexSceneProxy;
		Proxy.medalProxy = new MedalProxy().initSet() as MedalProxy;
		Proxy.armyProxy = new ArmyProxy().initSet() as ArmyProxy;
		Proxy.battleLoadingProxy = new BattleLoadingProxy().initSet() as BattleLoadingProxy;
		// There is no initSet call here, so battlePrepareProxy gets only its constructor's setup,
		// unlike battleLoadingProxy above and battleRewardProxy below.
		Proxy.battlePrepareProxy = new BattlePrepareProxy();
		Proxy.battleRewardProxy = new BattleRewardProxy().initSet() as BattleRewardProxy;
		// shopProxy, heroProxy and heroInfoProxy are likewise constructed without initSet.
		Proxy.shopProxy = new ShopProxy();
		Proxy.heroProxy = new HeroProxy();
		Proxy.heroInfoProxy = new HeroInfoProxy();
		Proxy.rankProxy = new RankProxy().initSet() as RankProxy;
		Proxy.mailProxy = new MailProxy().initSet() as MailProxy;
		// This is plain construction between two initSet assignments. Because both styles are
		// mixed, each line must be read to know whether initSet ran for that field.
		Proxy.luckV2Proxy = new LuckV2Proxy();
		Proxy.battleRankProxy = new BattleRankProxy().initSet() as BattleRankProxy;
		Proxy.battleLookProxy = new BattleLookProxy().initSet() as BattleLookProxy;
		Proxy.selectServerProxy = new SelectServerProxy().initSet() as SelectServerProxy;
		Proxy.qqBlueMoneyProxy = new QQBlueMoneyProxy().initSet() as QQBlueMoneyProxy;
		Proxy.battleBanProxy = new BattleBanProxy().initSet() as BattleBanProxy;
		Proxy.achievement2Proxy = new Achievement2Proxy().initSet() as Achievement2Proxy;
		Proxy.drawProxy = new DrawProxy().initSet() as DrawProxy;
		// officialProxy also skips initSet.
		Proxy.officialProxy = new OfficialProxy();
		Proxy.olderRecallProxy = new OlderRecallProxy().initSet() as OlderRecallProxy;
		Proxy.sparShopProxy = new SparShopProxy().initSet() as SparShopProxy;
		Proxy.armyNewProxy = new ArmyNewProxy().initSet() as ArmyNewProxy;
		Proxy.armyDepotProxy = new ArmyDepotProxy().initSet() as ArmyDepotProxy;
		Proxy.battleArmyRewardProxy = new BattleArmyRewardProxy().initSet() as BattleArmyRewardProxy;
		Proxy.battleBoxProxy = new BattleBoxProxy().initSet() as BattleBoxProxy;
		Proxy.chessboardDiceProxy = new ChessboardDiceProxy ();
		Proxy.vipStoneProxy = new VipStoneProxy().initSet() as VipStoneProxy;
		// newPassportProxy and newPassportV2Proxy are plain-constructed, while vipStoneProxy above
		// and arrowProxy below go through initSet.
		Proxy.newPassportProxy = new NewPassportProxy();
		Proxy.newPassportV2Proxy = new NewPassportV2Proxy();
		Proxy.arrowProxy = new ArrowProxy().initSet() as ArrowProxy;
        Proxy.rewardTipProxy = new RewardTipProxy().initSet() as RewardTipProxy;
		Proxy.slowRewardTipProxy = new SlowRewardTipProxy().initSet() as SlowRewardTipProxy;
		Proxy.shopTipProxy = new ShopTipProxy().initSet() as ShopTipProxy;
		Proxy.textTipProxy = new TextTipProxy().initSet() as TextTipProxy;
		Proxy.heroAttriProxy = new HeroAttriProxy().initSet() as HeroAttriProxy;
		Proxy.countdownTipProxy = new CountdownTipProxy().initSet() as CountdownTipProxy;
		Proxy.errorcodeTipProxy = new ErrorcodeTipProxy().initSet() as ErrorcodeTipProxy;
		Proxy.teamTipProxy = new TeamTipProxy().initSet() as TeamTipProxy;
		Proxy.battleDataProxy = new BattleDataProxy().initSet() as BattleDataProxy;
		Proxy.medalAdornTipProxy = new MedalAdornTipProxy().initSet() as MedalAdornTipProxy;
		Proxy.chatProxy = new ChatProxy().initSet() as ChatProxy;

		Proxy.friendTipProxy = new FriendTipProxy().initSet() as FriendTipProxy;
		Proxy.friendTip2Proxy = new FriendTip2Proxy().initSet() as FriendTip2Proxy;
		Proxy.introduceTipProxy = new IntroduceTipProxy().initSet() as IntroduceTipProxy;
		Proxy.signInProxy = new SignInProxy().initSet() as SignInProxy;
		Proxy.medalShopProxy = new MedalShopProxy().initSet() as MedalShopProxy;
		Proxy.medalShopTipProxy = new MedalShopTipProxy().initSet() as MedalShopTipProxy;
		Proxy.taskDailyTipProxy = new TaskDailyTipProxy().initSet() as TaskDailyTipProxy;
		Proxy.gxTipProxy = new GxTipProxy().initSet() as GxTipProxy;
		Proxy.descTipProxy = new DescTipProxy().initSet() as DescTipProxy;
		Proxy.armyTipProxy = new ArmyTipProxy().initSet() as ArmyTipProxy;
		Proxy.armyChangeTipProxy = new ArmyChangeTipProxy().initSet() as ArmyChangeTipProxy;
		Proxy.armyChangeTipSelectedProxy = new ArmyChangeTipSelectedProxy().initSet() as ArmyChangeTipSelectedProxy;
		Proxy.armyNameTipProxy = new ArmyNameTipProxy().initSet() as ArmyNameTipProxy;
		Proxy.armyGxTipProxy = new ArmyGxTipProxy().initSet() as ArmyGxTipProxy;
		Proxy.armyJoinSetTipProxy = new ArmyJoinSetTipProxy().initSet() as ArmyJoinSetTipProxy;
		Proxy.luckyBagTipProxy = new LuckyBagTipProxy().initSet() as LuckyBagTipProxy;
		Proxy.luckyBagSendTipProxy = new LuckyBagSendTipProxy().initSet() as LuckyBagSendTipProxy;
		Proxy.armyNameJunLingTipProxy = new ArmyNameJunLingTipProxy().initSet() as ArmyNameJunLingTipProxy;
		Proxy.projectTipProxy = new ProjectTipProxy().initSet() as ProjectTipProxy;
		Proxy.modifyNameTipProxy = new ModifyNameTipProxy().initSet() as ModifyNameTipProxy;
		Proxy.luckyActivityProxy = new LuckyActivityProxy().initSet() as LuckyActivityProxy;
		Proxy.VIPProxy = new VIPProxy();
		Proxy.userMoneyProxy = new UserMoneyProxy().initSet() as UserMoneyProxy;
		Proxy.rechargeTipProxy = new RechargeTipProxy().initSet() as RechargeTipProxy;
		Proxy.exchangeTipProxy = new ExchangeTipProxy().initSet() as ExchangeTipProxy;
		Proxy.monthCardTipProxy = new MonthCardTipProxy().initSet() as MonthCardTipProxy;
		Proxy.armyGoodTipProxy = new ArmyGoodTipProxy().initSet() as ArmyGoodTipProxy;
		Proxy.armyGood2TipProxy = new ArmyGood2TipProxy().initSet() as ArmyGood2TipProxy;
		Proxy.heroPkTipProxy = new HeroPkTipProxy().initSet() as HeroPkTipProxy;
		Proxy.heroPkTreasureTipProxy = new HeroPkTreasureTipProxy().initSet() as HeroPkTreasureTipProxy;
		Proxy.qqBlueProxy = new QQBlueProxy().initSet() as QQBlueProxy;
		Proxy.weDuanProxy = new WeDuanProxy().initSet() as WeDuanProxy;
		Proxy.escapeTipProxy = new EscapeTipProxy().initSet() as EscapeTipProxy;
		Proxy.heroStarTipProxy = new HeroStarTipProxy().initSet() as HeroStarTipProxy;
		Proxy.turnTableTwoProxy = new TurnTableTwoProxy();
		Proxy.heroStarExchangeTipProxy = new HeroStarExchangeTipProxy().initSet() as HeroStarExchangeTipProxy;
		Proxy.heroStarInfoTipProxy = new HeroStarInfoTipProxy().initSet() as HeroStarInfoTipProxy;
		Proxy.luckRechargeProxy = new LuckRechargeProxy().initSet() as LuckRechargeProxy;
		Proxy.battleArmyProxy = new BattleArmyProxy().initSet() as BattleArmyProxy;
		Proxy.battleSkillTipProxy = new BattleSkillTipProxy().initSet() as BattleSkillTipProxy;
		Proxy.achievement2TipProxy = new Achievement2TipProxy().initSet() as Achievement2TipProxy;
		Proxy.achievementReawrdTipProxy = new AchievementReawrdTipProxy ().initSet() as AchievementReawrdTipProxy;
		Proxy.buyLuckyTipProxy = new BuyLuckyTipProxy ().initSet() as BuyLuckyTipProxy;
		Proxy.battlePvETipProxy = new BattlePvETipProxy ().initSet() as BattlePvETipProxy;
		Proxy.commonExchangeTipProxy = new CommonExchangeTipProxy().initSet() as CommonExchangeTipProxy;
		Proxy.commonNoticTipProxy = new CommonNoticTipProxy();
		Proxy.luckyTreasureTipProxy = new LuckyTreasureTipProxy();
		Proxy.pvpCountdownTipProxy = new PvpCountdownTipProxy();
		Proxy.matchBoardTipProxy = new MatchBoardTipProxy();
		Proxy.competitionGambleTipProxy = new CompetitionGambleTipProxy();
		Proxy.linkPageTipProxy = new LinkPageTipProxy();
		// These two are the last fields built through initSet; every assignment below them uses a
		// plain constructor.
		Proxy.armyNewLuckBagTipProxy = new ArmyNewLuckBagTipProxy ().initSet() as ArmyNewLuckBagTipProxy;
		Proxy.armyNewGoodDevoteTipProxy = new ArmyNewGoodDevoteTipProxy ().initSet() as ArmyNewGoodDevoteTipProxy;
		Proxy.oneBuyProxy = new OneBuyProxy();
		Proxy.everyChargeProxy = new EveryChargeProxy();
		Proxy.fourHeroProxy = new FourHeroProxy();
		Proxy.screenTimeProxy = new ScreenTimeProxy();
		Proxy.screenTimeDetailProxy = new ScreenTimeDetailProxy();
		Proxy.sevenDayActivityProxy = new SevenDayActivityProxy();
		Proxy.chipMixShopProxy = new ChipMixShopProxy ();
		Proxy.commonDesTipProxy = new CommonDesTipProxy ();
		Proxy.openRedpackProxy = new OpenRedpackProxy();
		Proxy.bigStomachV2Proxy = new BigStomachV2Proxy();
		Proxy.womensDayProxy = new WomensDayProxy();
		Proxy.wolveDocDiceProxy = new WolveDocDiceProxy();
		Proxy.happyCraneMachineProxy = new HappyCraneMachineProxy();
		Proxy.lookForPersonV2Proxy = new LookForPersonV2Proxy();
		Proxy.luckWheelV2Proxy = new LuckWheelV2Proxy();
		Proxy.generalV2Proxy = new GeneralV2Proxy();
		Proxy.candyFightProxy = new CandyFightProxy();
		Proxy.limitActivity64Proxy = new LimitActivity64Proxy();
		Proxy.limitActivity65Proxy = new LimitActivity65Proxy();
		// Assignment order here does not follow declaration order. yearCelebrateProxy is declared
		// before oneBuyProxy but is set only after the limitActivity fields.
		Proxy.yearCelebrateProxy = new YearCelebrateProxy();
		Proxy.valentineProxy = new ValentineProxy();
		Proxy.carnivalProxy = new CarnivalProxy();
		Proxy.obonProxy = new ObonProxy();
		Proxy.zhongQiuProxy = new ZhongQiuProxy();
		Proxy.guoQingProxy = new GuoQingProxy();
		Proxy.pickUpRubbishProxy = new PickUpRubbishProxy();
		Proxy.halloweenProxy = new HalloweenProxy();
		Proxy.doubleElevenProxy = new DoubleElevenProxy();
		Proxy.revelEncoreProxy = new RevelEncoreProxy();
		Proxy.thanksgivingProxy = new ThanksgivingProxy();
		Proxy.interstellarSpyProxy = new InterstellarSpyProxy();
		Proxy.doubleTwelveProxy = new DoubleTwelveProxy();
		Proxy.christmasProxy = new ChristmasProxy();
		Proxy.newYearDayProxy = new NewYearDayProxy();
		Proxy.labaFestivalProxy = new LabaFestivalProxy();
		Proxy.endofPeriodWishProxy = new EndofPeriodWishProxy();
		Proxy.springActListProxy = new SpringActListProxy();
		Proxy.moonlightCleanProxy = new MoonlightCleanProxy();
		Proxy.shuKingdomGeneralProxy = new ShuKingdomGeneralProxy();
		Proxy.springRedpackProxy = new SpringRedpackProxy();
		Proxy.welcomThegodProxy = new WelcomThegodProxy();
		Proxy.micegetTreasureProxy = new MicegetTreasureProxy();
		Proxy.lanternFestivalProxy = new LanternFestivalProxy();
		Proxy.valentineDayProxy = new ValentineDayProxy();
		Proxy.dragonLookingUpProxy = new DragonLookingUpProxy();
		Proxy.jiangZiyaActivityProxy = new JiangZiyaActivityProxy();
		Proxy.luoZiWuHuiProxy = new LuoZiWuHuiProxy();
		Proxy.huaMulanActivityProxy = new HuaMulanActivityProxy();
		Proxy.longYueYeTanProxy = new LongYueYeTanProxy();
		Proxy.huaZhaQingYuanActivityProxy = new HuaZhaQingYuanActivityProxy();
		Proxy.huaiJinWoYuProxy = new HuaiJinWoYuProxy();
		Proxy.lateConfessionProxy = new LateConfessionProxy();
		// These three fields are declared among the early ones but are set here, near the end of
		// init. Any earlier constructor that read them would see their default value.
		Proxy.springLuckBagPrxoy = new SpringLuckBagProxy();
		Proxy.springTreeProxy = new SpringTreeProxy();
		Proxy.heroSpringDrawProxy = new HeroSpringDrawProxy();
		Proxy.limitActivityCommonShopPanelProxy = new LimitActivityCommonShopPanelProxy();
		Proxy.limitActivityCommonBuyGiftProxy = new LimitActivityCommonBuyGiftProxy();
		Proxy.limitActivityCommonExchangeAwardPanelProxy = new LimitActivityCommonExchangeAwardPanelProxy();
		// Calls init on the TimeProxy built by the field initializer below. That initializer has
		// already run, because C# runs static field initializers before a static method of the
		// class executes.
		Proxy.timeProxy.init();
		// Asks Unity to unload assets no longer referenced. The returned AsyncOperation is not
		// awaited, so init returns before the unloading finishes.
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Unlike the other proxies, init never reassigns this one, so a reference taken before init
	/// stays the current instance.
	/// </summary>
	public static TimeProxy timeProxy = new TimeProxy();
	
	/// <summary>
	/// Starts true, and init does not change it.
	/// </summary>
	public static bool ifUseEffect = true;
}
