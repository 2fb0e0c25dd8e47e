using System.Linq;
using protocol;
using Xunit;

/// <summary>
/// Prepare and rooms: the main city's mode tiles open their modes; a room takes a robot and lets it go again.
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
}
