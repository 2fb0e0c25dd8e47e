using System.Linq;
using protocol;
using Xunit;

/// <summary>
/// Prepare and rooms: the main city's mode tiles open their modes; a room takes a robot and lets it go again; the
/// tournament takes a sign-up, whose final's board takes a bet.
/// </summary>
[Collection("MainCity")]
public class BattleRoomTests
{
    const string City = "Main/UIRoot(Clone)/Camera/IndexSceneView";
    const string Room = "Main/UIRoot(Clone)/Camera/BattlePrepareView/RoomOpen";
    readonly MainCity city;

    public BattleRoomTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void TheModeTilesOpenTheirModesAndARoomTakesARobotAndLetsItGo()
    {
        city.Errors.Clear();
        // MATCH, then FIGHT's panel, its room tile, and a one-vs-one room
        city.Click(City + "/modelGrid/item");
        Assert.True(city.RunUntil(() => Proxy.battlePrepareProxy.view != null && Proxy.battlePrepareProxy.view.gameObject.activeInHierarchy, 60));
        Assert.Equal(BATTLE_TYPE.MATCH, Model.battleVo.battleType);
        city.Click("Main/UIRoot(Clone)/Camera/BattlePrepareView/btnBack");
        city.Click(City + "/modelGrid/item(Clone)#2");
        Assert.True(View.indexSceneView.indexSceneBattlePanel.gameObject.activeInHierarchy);
        city.Click(City + "/indexSceneBattlePanel/battleItems/battleGrid/item(Clone)#6");
        Assert.True(View.indexSceneView.indexSceneRoomPanel.gameObject.activeInHierarchy);
        city.Click(City + "/indexSceneRoomPanel/roomItems/roomGrid/item(Clone)#3");
        Assert.Equal(TEAM_TYPE.DIY, Model.battleVo.teamType);

        // a robot on the red side: TeamCreate, TeamRobotAdd, the TeamList shown in the red seat
        city.Click(Room + "/btnAddRobertRed");
        Assert.True(city.RunUntil(() => Proxy.battlePrepareProxy.teamUsers2?.Any(u => u.isRobot) == true, 120), string.Join("\n", city.Errors));
        city.Run(5);
        Assert.StartsWith("机器人", city.Find(Room + "/userRed/redGrid/item/labName").GetComponent<UILabel>().text);
        // the leader closes its seat: TeamRobotRemove
        city.Click(Room + "/userRed/redGrid/item/btnClose");
        Assert.True(city.RunUntil(() => Proxy.battlePrepareProxy.teamUsers2?.Count == 0, 120));
        Assert.Empty(city.Errors);

        city.Click("Main/UIRoot(Clone)/Camera/BattlePrepareView/btnBack");
        View.indexSceneView.indexSceneRoomPanel.hide();
        View.indexSceneView.indexSceneBattlePanel.hide();
        city.Home();
    }

    [Fact]
    public void TheTournamentsSignUpBringsTheFinalsBoardWhichTakesABet()
    {
        const string Camera = "Main/UIRoot(Clone)/Camera";
        const string Bet = Camera + "/CompetitionGambleTipView/competitionScrollView/userGrid/item";
        city.Errors.Clear();
        city.Click(City + "/activityBtnGrid/competition");
        Assert.True(city.RunUntil(() => Proxy.battlePrepareProxy.view != null && Proxy.battlePrepareProxy.view.battlePrepareCompetitionV2TipPanel.gameObject.activeInHierarchy, 120));
        city.Click(Camera + "/BattlePrepareView/battlePrepareCompetitionV2TipPanel/Img_waitForBeginBg/Btn_signUp");
        // the final's notice: its countdown's Go opens the board, the player in its first match
        Assert.True(city.RunUntil(() => Proxy.pvpCountdownTipProxy.view != null && Proxy.pvpCountdownTipProxy.view.gameObject.activeInHierarchy, 120), string.Join("\n", city.Errors));
        city.Click(Camera + "/PvpCountdownTipView/hideObject/btnGo");
        Assert.True(city.RunUntil(() => Proxy.matchBoardTipProxy.view != null && Proxy.matchBoardTipProxy.view.gameObject.activeInHierarchy, 120), string.Join("\n", city.Errors));
        Assert.Equal(Model.userVo.uid, Proxy.matchBoardTipProxy.infoList[1][0].userList[0].uid);
        // once the final has begun, 1000 coins on the player in the first match: the reply brings the coins left
        Assert.True(city.RunUntil(() => !Proxy.pvpCountdownTipProxy.isCompetitionMenber(), 10000000));
        city.Click(Camera + "/MatchBoardTipView/moveItem/btnGamble");
        Assert.True(city.RunUntil(() => Proxy.competitionGambleTipProxy.view != null && Proxy.competitionGambleTipProxy.view.gameObject.activeInHierarchy, 120));
        long coins = Model.userVo.commonUser.coin;
        city.Click(Bet + "/selectWinBtn");
        city.Click(Bet + "/btnGrid/item");
        Assert.True(city.RunUntil(() => Model.userVo.commonUser.coin < coins, 120));
        Assert.Empty(city.Errors);

        city.Click(Camera + "/CompetitionGambleTipView/btnClose");
        city.Click(Camera + "/BattlePrepareView/btnBack");
        city.Home();
    }
}
