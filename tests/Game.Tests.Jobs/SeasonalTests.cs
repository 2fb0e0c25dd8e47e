extern alias Player;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Draws and passes, and the seasonal activities: opened from the main city's button, a draw, a spin or a pass level
/// bought whose reply changes what the screen shows.
/// </summary>
[Collection("MainCity")]
public class SeasonalTests
{
    const string Camera = "Main/UIRoot(Clone)/Camera/";
    readonly MainCity city;

    public SeasonalTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void ThePassOpensFromItsButtonAndALevelBoughtShowsOnIt()
    {
        city.Errors.Clear();
        // PassportInfo's term 4 (the data file) opens NewPassportView
        city.Click(Camera + "IndexSceneView/activityBtnGrid/passport");
        Assert.True(city.RunUntil(() => passLevel() != null, 3000), string.Join("\n", city.Errors));
        int before = int.Parse(passLevel());
        city.Click(Camera + "NewPassportView/passportRewardPanel/btnBuy");
        int bought = int.Parse(Proxy.newPassportProxy.view.passportRewardPanel.passportBuyLevelPanel.inputInfo.value);
        city.Click(Camera + "NewPassportView/passportRewardPanel/passportBuyLevelPanel/btnBuy");
        Assert.True(city.RunUntil(() => passLevel() == (before + bought).ToString(), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void ASeasonalActivityProxyInitBuiltOpensFromItsButtonAndADrawSpendsItsToken()
    {
        city.Errors.Clear();
        // LUO_ZI_WU_HUI (54): built by Proxy.init now, opened by its EventDataInfo reply
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn54");
        Assert.True(city.RunUntil(() => !string.IsNullOrEmpty(tokens()), 3000), string.Join("\n", city.Errors));
        int before = int.Parse(tokens());
        city.Click(Camera + "LuoZiWuHuiLayer/btnNotice");
        Assert.True(city.RunUntil(() => tokens() == (before - 1).ToString(), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void AHeroLotterySpinSpendsItsItemAndShowsTheCellsWon()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/normalBtnGrid/turn");
        Assert.True(city.RunUntil(() => Proxy.turnTableTwoProxy.view != null && Proxy.turnTableTwoProxy.view.gameObject.activeInHierarchy, 3000), string.Join("\n", city.Errors));
        int before = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 12);
        city.Click(Camera + "TurnTableTwoView/Btn_drawTen");
        Assert.True(city.RunUntil(() => Proxy.slowRewardTipProxy.getView() != null && Proxy.slowRewardTipProxy.getView().gameObject.activeInHierarchy, 3000), string.Join("\n", city.Errors));
        Assert.Equal(before - 100, Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 12));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void TheHourlyRedPacketOpensInsideItsWindowAndGivesItsGift()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn1000");
        Assert.True(city.RunUntil(() => Proxy.openRedpackProxy.view != null && Proxy.openRedpackProxy.view.gameObject.activeInHierarchy, 3000), string.Join("\n", city.Errors));
        int opened = Proxy.openRedpackProxy.GetCurRedpackTimes;
        city.Click(Camera + "OpenRedpackLayer/Btn_openRedpack");
        // the reply's count, and the cool-down it starts, show on the packet
        Assert.True(city.RunUntil(() => Proxy.openRedpackProxy.GetCurRedpackTimes == opened + 1, 3000), string.Join("\n", city.Errors));
        Assert.True(city.Find(Camera + "OpenRedpackLayer/Txt_countDown").activeInHierarchy);
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void TheGeneralV2AndSearchDrawsSpendTheirToken()
    {
        city.Errors.Clear();
        // LVBU_FESTIVAL (26): GeneralV2View; the first press sends the draw
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn26");
        Assert.True(city.RunUntil(() => label("GeneralV2View/Txt_drawNeedPropNum") != null, 3000), string.Join("\n", city.Errors));
        int before = int.Parse(label("GeneralV2View/Txt_drawNeedPropNum").Split('/')[0]);
        city.Click(Camera + "GeneralV2View/Btn_draw");
        Assert.True(city.RunUntil(() => label("GeneralV2View/Txt_drawNeedPropNum") == (before - 1) + "/1", 3000), string.Join("\n", city.Errors));
        // the second press stops the gun, which fires; the muzzle flash is gone again once the shot has landed
        GameObject fire = Proxy.generalV2Proxy.view.GetComponentsInChildren<UISpriteAnimation>(true).First(a => a.name == "Effect_fire").gameObject;
        Assert.True(city.RunUntil(() => city.Find(Camera + "GeneralV2View/Btn_draw").GetComponent<UIButton>().isEnabled, 3000));
        city.Click(Camera + "GeneralV2View/Btn_draw");
        Assert.True(city.RunUntil(() => fire.activeSelf, 3000));
        Assert.True(city.RunUntil(() => !fire.activeSelf, 300));
        Proxy.generalV2Proxy.hide();
        city.Run(5);
        // SEARCH_NOTICE (27): its button asks both search keys, LookForPersonV2Layer shows their two tracks
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn27");
        Assert.True(city.RunUntil(() => label("LookForPersonV2Layer/Img_drawIcon1/Txt_drawNeedPropNum1") == (before - 1) + "/1", 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "LookForPersonV2Layer/Btn_draw1");
        Assert.True(city.RunUntil(() => label("LookForPersonV2Layer/Img_drawIcon1/Txt_drawNeedPropNum1") == (before - 2) + "/1", 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void AnAstrologyExchangeGivesTheSkinItShows()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/normalBtnGrid/luck");
        Assert.True(city.RunUntil(() => city.Find(Camera + "LuckV2View/shopHeroItem1/Btn_exchange")?.activeInHierarchy == true, 3000), string.Join("\n", city.Errors));
        // AstrologyBaseVo 1: skin 4 for five of item 11; once given, the slot shows it held
        city.Click(Camera + "LuckV2View/shopHeroItem1/Btn_exchange");
        Assert.True(city.RunUntil(() => city.Find(Camera + "LuckV2View/shopHeroItem1/had").activeInHierarchy, 3000), string.Join("\n", city.Errors));
        Assert.True(Model.userVo.isSkinBuy(4));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void AChessboardRollTappedTwiceBeforeItsReplySpendsOneDie()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn9");
        Assert.True(city.RunUntil(() => Proxy.chessboardDiceProxy.view != null && Proxy.chessboardDiceProxy.chessboardDiceInfoResponse != null, 3000), string.Join("\n", city.Errors));
        int before = Model.userVo.getItemValue(protocol.ITEM_TYPE.CHESSBOARD_DICE, 0);
        int square = Proxy.chessboardDiceProxy.chessboardDiceInfoResponse.chessboardId;
        Player::Program.Run("click " + Camera + "ChessboardDiceView/btnStart", 0);
        Player::Program.Run("click " + Camera + "ChessboardDiceView/btnStart", 0);
        // the piece stops on the roll's square, and the roll's update is applied then
        Assert.True(city.RunUntil(() => Proxy.chessboardDiceProxy.chessboardDiceInfoResponse.chessboardId != square, 6000), string.Join("\n", city.Errors));
        city.Run(60);
        Assert.Equal(before - 1, Model.userVo.getItemValue(protocol.ITEM_TYPE.CHESSBOARD_DICE, 0));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void TheDiceBoardStaysOpenWhileARollRunsAndClosesOnceThePieceHasLanded()
    {
        city.Errors.Clear();
        // XIAO_YAO_YOU (64): LimitActivity64Layer; the first press rolls, the second stops the highlight and the piece walks
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn64");
        Assert.True(city.RunUntil(() => board() != null, 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "LimitActivity64Layer/Btn_draw");
        Assert.True(city.RunUntil(() => city.Find(Camera + "LimitActivity64Layer/Btn_draw").GetComponent<UIButton>().isEnabled, 3000), string.Join("\n", city.Errors));
        // a close while the highlight runs, and while the piece walks, is ignored
        city.Click(Camera + "LimitActivity64Layer/Btn_close");
        Assert.NotNull(board());
        city.Click(Camera + "LimitActivity64Layer/Btn_draw");
        TweenPosition chess = city.Find(Camera + "LimitActivity64Layer/chess").GetComponent<TweenPosition>();
        Assert.True(city.RunUntil(() => chess.enabled, 3000));
        city.Click(Camera + "LimitActivity64Layer/Btn_close");
        Assert.NotNull(board());
        // once it has landed the board closes
        Assert.True(city.RunUntil(() => city.Find(Camera + "LimitActivity64Layer/Btn_draw/Txt_start").activeInHierarchy, 3000));
        city.Click(Camera + "LimitActivity64Layer/Btn_close");
        Assert.Null(board());
        Assert.Empty(city.Errors);
        city.Home();
    }

    // A label's text under the camera, null while it is not shown.
    string label(string path)
    {
        GameObject found = city.Find(Camera + path);
        return found == null || !found.activeInHierarchy ? null : found.GetComponent<UILabel>().text;
    }

    // The level the pass's reward panel shows.
    static string passLevel()
    {
        NewPassportView view = Proxy.newPassportProxy.view;
        return view == null || !view.gameObject.activeInHierarchy ? null : view.passportRewardPanel.labLevel.text;
    }

    // The dice board, null while it is not shown.
    static LimitActivity64Layer board()
    {
        LimitActivity64Layer view = Proxy.limitActivity64Proxy.view;
        return view == null || !view.gameObject.activeInHierarchy ? null : view;
    }

    // The draw item count LuoZiWuHuiLayer shows.
    static string tokens()
    {
        LuoZiWuHuiLayer view = Proxy.luoZiWuHuiProxy.view;
        return view == null || !view.gameObject.activeInHierarchy ? null : Utils.FindChildByType<UILabel>(view.transform, "Txt_propNum").text;
    }
}
