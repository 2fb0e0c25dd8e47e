using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Shares the collection with the other tests that use StandInServers, so they never run while this
/// test holds the servers and the game's static proxies.
/// </summary>
[Collection("StandInServers")]
public class ScreenTests
{
    [Fact]
    public void EveryScreenProxyInitBuiltOpensAndClosesWithoutAnException()
    {
        // The order matters: stale listeners and passport rows are cleared first, then a new
        // player folder is set through UNITY_DATA_PATH, and only then are the servers started
        // where the client's setting points, with 5 as their battle length in seconds.
        GameReset.Run();
        GameReset.NewPlayerFolder();
        GameReset.StartServers(5);
        List<string> errors = new List<string>();
        // Only Error and Exception entries are kept, each with its stack trace, so warnings and
        // plain logs never count as a failure.
        Application.LogCallback log = (text, stack, type) =>
        {
            if (type == LogType.Exception || type == LogType.Error)
            {
                errors.Add(text + "\n" + stack);
            }
        };
        Application.logMessageReceived += log;
        try
        {
            // The start scene as the Player builds it: NetWebManager beside Main.
            GameObject scene = new GameObject("Main");
            // Both components are added while the object is inactive, so neither one's Awake or
            // OnEnable runs until SetActive(true) and each can find the other already in place.
            scene.SetActive(false);
            scene.AddComponent<NetWebManager>();
            scene.AddComponent<Main>();
            scene.SetActive(true);
            // Logged in: the main city screen is up (MaincityInitCmd after the login reply).
            Assert.True(EngineLoop.RunUntil(() => Proxy.indexSceneProxy?.view != null
                && Proxy.indexSceneProxy.view.gameObject.activeInHierarchy, 3000), string.Join("\n", errors));
            // The condition never holds, so the loop simply runs to its limit and gives the
            // startup replies time to settle before the screens are walked.
            EngineLoop.RunUntil(() => false, 120);
            // What went wrong while Proxy.init built the screens shows up again when they open.
            Console.WriteLine("start: " + string.Join("\n", errors));

            List<BaseUIProxy> proxies = new List<BaseUIProxy>();
            // Every public static field of Proxy that currently holds a BaseUIProxy is collected;
            // null fields and fields of other types are skipped.
            foreach (FieldInfo field in typeof(Proxy).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null) is BaseUIProxy proxy && !NeedsOpenerContext.ContainsKey(field.Name))
                {
                    proxies.Add(proxy);
                }
            }
            // Views open before the loop (the main city) stay as they are; any other left open is closed.
            HashSet<UIBaseView> openBefore = new HashSet<UIBaseView>(proxies.Select(p => p.getView())
                .Where(v => v != null && v.gameObject.activeSelf));
            List<string> failed = new List<string>();
            // The same filter as above is applied again, and the field name is kept because open
            // and the failure message both need it.
            foreach (FieldInfo field in typeof(Proxy).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                BaseUIProxy proxy = field.GetValue(null) as BaseUIProxy;
                if (proxy == null || NeedsOpenerContext.ContainsKey(field.Name))
                {
                    continue;
                }
                // Each screen starts with an empty list, so errors[0] is the first thing that went
                // wrong for this screen, whether thrown by a step or logged during it.
                errors.Clear();
                // Each step is wrapped separately, so if open throws, the loop still runs and hide
                // and clear are still attempted, and all of their errors are recorded.
                run(errors, () => open(field.Name, proxy));
                run(errors, () => EngineLoop.RunUntil(() => false, 5));
                // A method group is passed: the proxy's hide runs as one of the steps.
                run(errors, proxy.hide);
                // Each screen alone: hiding a module would show the one opened before it again.
                run(errors, BaseUIProxy.clear);
                run(errors, () => EngineLoop.RunUntil(() => false, 5));
                if (errors.Count > 0)
                {
                    // Only the first error is reported per screen, which keeps the final message
                    // to one entry per failing screen.
                    failed.Add(field.Name + ": " + errors[0]);
                }
                // A screen that failed may still be open: close it so its Update logs nothing for the next one.
                BaseUIProxy.openingModuleList.RemoveAll(p => !openBefore.Contains(p.getView()));
                // Views are set inactive directly rather than through hide, so this cleanup still
                // works when the screen's own hide is the step that failed.
                foreach (UIBaseView view in proxies.Select(p => p.getView()))
                {
                    if (view != null && view.gameObject.activeSelf && !openBefore.Contains(view))
                    {
                        view.gameObject.SetActive(false);
                    }
                }
                // Errors caught in this step stay in the list until the next screen's Clear
                // removes them, so they are never reported against any screen.
                run(errors, () => EngineLoop.RunUntil(() => false, 1));
            }
            // The message gives the number of failing screens and then one line for each, in the
            // order their fields were visited.
            Assert.True(failed.Count == 0, failed.Count + " screens failed:\n" + string.Join("\n", failed));
        }
        finally
        {
            // Runs even when an assertion fails: the log hook is removed, the servers stopped and
            // the loop reset, so the next test does not receive this one's log entries or ports.
            Application.logMessageReceived -= log;
            StandInServers.Stop();
            EngineLoop.Reset();
        }
    }

    // Screens opened only after their opener set what they read; left out of the test.
    static readonly Dictionary<string, string> NeedsOpenerContext = new Dictionary<string, string>
    {
        ["battleProxy"] = "needs a running battle (Model.battleVo)",
        ["battleSelectProxy"] = "needs a running battle (Model.battleVo users)",
        ["battleRewardProxy"] = "needs a finished battle's reward reply",
        ["battleArmyRewardProxy"] = "needs a finished army battle's reward reply",
        ["escapeTipProxy"] = "opened by EscapeTipProxy on the server's battle-escape message",
        ["armyJoinSetTipProxy"] = "needs the player's army (opened from the army screen)",
        ["officialProxy"] = "needs currentOfficialId from the server's official reply",
        ["teamTipProxy"] = "opened by BattlePrepareProxy on the server's team reply (battle type, teams)",
        ["achievementReawrdTipProxy"] = "nothing in src/ opens it; reads the rewardId/levelId an opener would fill",
        ["limitActivityCommonExchangeAwardPanelProxy"] = "needs the ExchangeTaskId its opener sets",
        ["pvpCountdownTipProxy"] = "needs the competition info from the server's competition reply",
        ["matchBoardTipProxy"] = "needs the competition info from the server's competition reply",
        ["competitionGambleTipProxy"] = "needs the competition info from the server's competition reply",
        ["qqBlueProxy"] = "needs the server's lucky activity info (Model.luckyActivityVo.commonQQAwardTabs)",
    };

    // Opens a screen the way its opener does.
    static void open(string name, BaseUIProxy proxy)
    {
        // Most screens go to the default branch and a plain show; the listed cases first supply
        // the id or field their opener would set, or send the opener's info request so the screen
        // opens as it does in play.
        switch (name)
        {
            case "heroInfoProxy":
                // The skin's Id is passed here, while the cases below pass the skin's HeroId; both
                // come from the same first matching skin.
                Proxy.heroInfoProxy.show(anyHeroSkin().Id);
                break;
            case "heroAttriProxy":
                Proxy.heroInfoProxy.heroId = anyHeroSkin().HeroId;
                proxy.show();
                break;
            case "heroStarTipProxy":
                Proxy.heroStarTipProxy.heroId = anyHeroSkin().HeroId;
                proxy.show();
                break;
            case "userProxy":
                Proxy.userProxy.show(Model.userVo.uid);
                break;
            case "shopTipProxy":
                Proxy.shopTipProxy.show(anyHeroSkin().Id, false);
                break;
            case "medalShopTipProxy":
                // Any valid key will do; First takes whichever entry the map yields first, and it
                // throws if the map is empty, which run then records.
                Proxy.medalShopTipProxy.show(BaseData.MedalBaseMap.Keys.First());
                break;
            case "battleSkillTipProxy":
                // A zero position and false for the last argument, so the tip opens at the origin.
                Proxy.battleSkillTipProxy.show(BaseData.SkillBaseMap.Keys.First(), Vector3.zero, false);
                break;
            case "exchangeTipProxy":
                Proxy.exchangeTipProxy.show(116);
                break;
            case "battleArmyProxy":
                Proxy.battleArmyProxy.show(new Vector3(317, -3, 0), anyHeroSkin().HeroId);
                break;
            case "commonExchangeTipProxy":
                Proxy.commonExchangeTipProxy.title = "兵符";
                Proxy.commonExchangeTipProxy.diamNum = 1;
                proxy.show();
                break;
            case "luckyTreasureTipProxy":
                Proxy.luckyTreasureTipProxy.giftId = BaseData.GiftBaseMap.Keys.First();
                proxy.show();
                break;
            case "heroPkTreasureTipProxy":
                Proxy.heroPkTreasureTipProxy.giftId = BaseData.HeroBattleAwardBaseMap.Values.First().Gift;
                proxy.show();
                break;
            // The info request its opener sends; the reply opens the screen.
            case "sevenDayActivityProxy": // IndexSceneView "sevenDayActivity"
                viaRequest(proxy, new BaseRqst(protocol.MSG.EventNoviceInfo));
                break;
            case "VIPProxy": // IndexSceneMyUserItem
                viaRequest(proxy, new BaseRqst(protocol.MSG.VipInfo));
                break;
            case "luckV2Proxy": // IndexSceneView "luck"
                viaRequest(proxy, new BaseRqst(protocol.MSG.AstrologyInfo));
                break;
            case "arrowProxy": // IndexSceneView, FEATURE_TIME_KEY.ARROW_DRAW
                viaRequest(proxy, new BaseRqst(protocol.MSG.ArrowDrawInfo));
                break;
            case "turnTableTwoProxy": // IndexSceneView "turn"
                viaRequest(proxy, new BaseRqst(protocol.MSG.HeroLotteryInfo));
                break;
            case "battleRankProxy": // IndexScene.BaseBattle: the max-rank tile asks for the season; its shop's timer reads the reply
                viaRequest(proxy, new BaseRqst(protocol.MSG.SeasonInfo));
                break;
            case "newPassportProxy": // IndexSceneView.openPassportView: the stand-in server's pass is of term 4
                viaRequest(proxy, new BaseRqst(protocol.MSG.PassportInfo));
                break;
            case "newPassportV2Proxy": // IndexSceneView.onPassportInfo: a pass of another term
                protocol.Message pass = new protocol.Message { type = protocol.MSG.PassportInfo, response = new protocol.Response { passportInfoResponse = new protocol.PassportInfoResponse { lv = 1 } } };
                // The handler is called directly with a hand-made event, so there is no round trip
                // and no wait for the view to become active.
                Proxy.newPassportV2Proxy.onPassportInfo(new GameEventArgs(protocol.MSG.PassportInfo.ToString(), pass));
                break;
            case "bigStomachV2Proxy": // IndexSceneView, other activity keys
                viaRequest(proxy, new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.BIG_STOMACH_KING_V2));
                break;
            case "womensDayProxy":
                viaRequest(proxy, new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.WOMEN_S_DAY));
                break;
            case "wolveDocDiceProxy": // HeroBuyInfo, HeroInfoView
                viaRequest(proxy, new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE));
                break;
            case "chipMixShopProxy": // IndexSceneView "chipMixShop"
                viaRequest(proxy, new BaseRqst(protocol.MSG.ChipFuseInfo));
                break;
            case "yearCelebrateProxy": // IndexSceneView, FEATURE_TIME_KEY.ANNIVERSARY
                viaRequest(proxy, new BaseRqst(protocol.MSG.AnniversaryInfo));
                break;
            case "springLuckBagPrxoy": // IndexSceneView, FEATURE_TIME_KEY.GRAB_RED_PACK
                viaRequest(proxy, new BaseRqst(protocol.MSG.GrabRedPacketInfo));
                break;
            case "springTreeProxy": // IndexSceneView, FEATURE_TIME_KEY.LUCK_TREE_TIME
                viaRequest(proxy, new BaseRqst(protocol.MSG.LuckTreeInfo));
                break;
            case "heroSpringDrawProxy": // IndexSceneView, FEATURE_TIME_KEY.SPRING_DRAW
                viaRequest(proxy, new BaseRqst(protocol.MSG.SpringDrawInfo));
                break;
            case "everyChargeProxy": // IndexSceneView, FEATURE_TIME_KEY.EVERY_CHARGE_ACTION
                viaRequest(proxy, new BaseRqst(protocol.MSG.EveryChargeInfo));
                break;
            case "weDuanProxy": // IndexSceneMyUserItem "btnWD"
                viaRequest(proxy, new BaseRqst(protocol.MSG.ClientJsonGetWeAward));
                break;
            default:
                // Seasonal screens are looked up by field name and share one path,
                // EventDataInfoRqst with their key, so adding a season only needs a new entry in
                // SeasonalKeys.
                if (SeasonalKeys.ContainsKey(name)) // IndexSceneView, the activity's button
                {
                    viaRequest(proxy, new EventDataInfoRqst(SeasonalKeys[name]));
                    break;
                }
                proxy.show();
                break;
        }
    }

    // The seasonal activities' keys: their button sends EventDataInfoRqst(key) and the reply opens the screen.
    static readonly Dictionary<string, protocol.FEATURE_TIME_KEY> SeasonalKeys = new Dictionary<string, protocol.FEATURE_TIME_KEY>
    {
        ["valentineProxy"] = protocol.FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL,
        ["carnivalProxy"] = protocol.FEATURE_TIME_KEY.CARNIVAL_FESTIVAL,
        ["obonProxy"] = protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL,
        ["zhongQiuProxy"] = protocol.FEATURE_TIME_KEY.MID_AUTUMN,
        ["guoQingProxy"] = protocol.FEATURE_TIME_KEY.NATIONAL_DAY,
        ["pickUpRubbishProxy"] = protocol.FEATURE_TIME_KEY.CHECK_GARBAGE,
        ["halloweenProxy"] = protocol.FEATURE_TIME_KEY.HALLOWEEN,
        ["doubleElevenProxy"] = protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN,
        ["revelEncoreProxy"] = protocol.FEATURE_TIME_KEY.REVEL_ENCORE,
        ["thanksgivingProxy"] = protocol.FEATURE_TIME_KEY.THANKSGIVING_DAY,
        ["interstellarSpyProxy"] = protocol.FEATURE_TIME_KEY.ROULETTE,
        ["doubleTwelveProxy"] = protocol.FEATURE_TIME_KEY.BIG_STOMACH_KING,
        ["christmasProxy"] = protocol.FEATURE_TIME_KEY.CHRISTMAS,
        ["newYearDayProxy"] = protocol.FEATURE_TIME_KEY.NEW_YEAR,
        ["labaFestivalProxy"] = protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL,
        ["endofPeriodWishProxy"] = protocol.FEATURE_TIME_KEY.END_OF_PERIOD_WISH,
        ["springActListProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST,
        ["moonlightCleanProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42,
        ["shuKingdomGeneralProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43,
        ["springRedpackProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44,
        ["welcomThegodProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45,
        ["micegetTreasureProxy"] = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46,
        ["lanternFestivalProxy"] = protocol.FEATURE_TIME_KEY.LANTERN_FESTIVAL,
        ["valentineDayProxy"] = protocol.FEATURE_TIME_KEY.VALENTINE_DAY,
        ["dragonLookingUpProxy"] = protocol.FEATURE_TIME_KEY.DRAGON_LOOKING_UP,
        ["jiangZiyaActivityProxy"] = protocol.FEATURE_TIME_KEY.FENGSHEN,
        ["luoZiWuHuiProxy"] = protocol.FEATURE_TIME_KEY.LUO_ZI_WU_HUI,
        ["huaMulanActivityProxy"] = protocol.FEATURE_TIME_KEY.HONG_MEI_AO_GU,
        ["longYueYeTanProxy"] = protocol.FEATURE_TIME_KEY.LONG_YUE_YE_TAN,
        ["huaZhaQingYuanActivityProxy"] = protocol.FEATURE_TIME_KEY.HUA_ZHA_QING_YUAN,
        ["huaiJinWoYuProxy"] = protocol.FEATURE_TIME_KEY.HUAI_JIN_WO_YU,
        ["generalV2Proxy"] = protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL,
        ["happyCraneMachineProxy"] = protocol.FEATURE_TIME_KEY.SUPER_DOLL_MACHINE,
        ["luckWheelV2Proxy"] = protocol.FEATURE_TIME_KEY.WHELL_OF_FURTUNE,
        ["candyFightProxy"] = protocol.FEATURE_TIME_KEY.CANDY_FIGHT,
        ["limitActivity65Proxy"] = protocol.FEATURE_TIME_KEY.ZONG_QING_DAN_ZHOU,
        ["lateConfessionProxy"] = protocol.FEATURE_TIME_KEY.LATE_CONFESSION,
        ["lookForPersonV2Proxy"] = protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2,
        ["limitActivity64Proxy"] = protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU,
    };

    /// <summary>
    /// Sends the request and runs the loop until the proxy's view exists and is active in the
    /// hierarchy, within a limit of 300; if it does not open, the method throws so run records a
    /// readable reason for the screen.
    /// </summary>
    static void viaRequest(BaseUIProxy proxy, BaseRqst request)
    {
        request.send();
        if (!EngineLoop.RunUntil(() => proxy.getView() != null && proxy.getView().gameObject.activeInHierarchy, 300))
        {
            throw new Exception("the reply to its info request did not open " + proxy.GetType().Name);
        }
    }

    static SkinIdBaseVo anyHeroSkin()
    {
        // Picks the first skin whose HeroId is also a key in HeroBaseMap, so both the skin id and
        // the hero id are known to the data; if no skin matches, First throws.
        return BaseData.SkinIdBaseMap.Values.First(skin => BaseData.HeroBaseMap.ContainsKey(skin.HeroId));
    }

    /// <summary>
    /// Turns an exception thrown by a step into an entry in errors, so one failing step neither
    /// ends the test nor stops the steps that follow.
    /// </summary>
    static void run(List<string> errors, Action step)
    {
        try
        {
            step();
        }
        catch (Exception e)
        {
            errors.Add(e.ToString());
        }
    }
}
