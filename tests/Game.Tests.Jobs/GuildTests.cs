extern alias Player;
using Xunit;

/// <summary>
/// The guild from the main city's "army" button: the guild list, and a guild made there shown on its overview and
/// its warehouse.
/// </summary>
[Collection("MainCity")]
public class GuildTests
{
    const string Camera = "Main/UIRoot(Clone)/Camera/";
    readonly MainCity city;

    public GuildTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void AGuildMadeFromTheListShowsItsNameAndItsOneMemberOnTheOverview()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/normalBtnGrid/army");
        Assert.True(city.RunUntil(() => Model.armyVo.armyMemberInfos.Count > 0, 30000));
        Assert.Contains("铁血军团", city.Find(Camera + "ArmyNewView/armyListPanel/armyItemList/armyGrid/item/armyName").GetComponent<UILabel>().text);

        city.Click(Camera + "ArmyNewView/armyListPanel/createBtn");
        Player::Program.Run("type " + Camera + "ArmyTipView/armyNameInput/inputID 测试军团", 0);
        city.Click(Camera + "ArmyTipView/btn/btnGoldCreate");
        Assert.True(city.RunUntil(() => Proxy.armyNewProxy.view.armyNewPanel.gameObject.activeInHierarchy, 30000));
        string title = Camera + "ArmyNewView/armyNewPanel/armySurveyPanel/armyGxPanel/armyGxTitle/";
        Assert.Equal("测试军团", city.Find(title + "armyGxTitleLabel").GetComponent<UILabel>().text);
        Assert.Equal("1/50", city.Find(title + "armyMenberNumLabel").GetComponent<UILabel>().text);

        // a guild with no notice opens the notice editor empty, not holding the overview's placeholder line
        city.Click(Camera + "ArmyNewView/armyNewPanel/armySurveyPanel/armyGxPanel/armyContentBtn");
        Assert.Equal("", city.Find(Camera + "ArmyGxTipView/armyNameInput/inputID").GetComponent<UIInput>().value);
        city.Click(Camera + "ArmyGxTipView/btnClose");
        // the battle field tab: boss 101's damage is Att + AdAtt * (1 + AdPen / (AdPen + 100)) + Att + MagAtt * (1 + MagPen / (MagPen + 100))
        city.Click(Camera + "ArmyNewView/armyNewPanel/tab/tabGrid/item(Clone)");
        Assert.True(city.RunUntil(() => Proxy.armyNewProxy.armyBossInfoResponse != null && Proxy.armyNewProxy.view.armyNewPanel.armyBossPanel.attrList.Count > 2, 3000));
        string damage = Proxy.armyNewProxy.view.armyNewPanel.armyBossPanel.attrList[2].labName;
        Assert.StartsWith("伤害:", damage);
        Assert.Equal(100 + 50 * (1 + 10 / 110f) + 100 + 20 * (1 + 10 / 110f), float.Parse(damage.Substring(3)), 2);

        // the supplies' first box gives the retrieve tokens; two boxes given to the warehouse, the first taken out and
        // the second selected before the reply: the first goes, the second stays
        city.Click(Camera + "ArmyNewView/armyNewPanel/tab/tabGrid/item(Clone)#4");
        Assert.True(city.RunUntil(() => Proxy.armyNewProxy.view.armyNewPanel.armyGoodPanel.gameObject.activeInHierarchy, 3000));
        city.Click(Camera + "ArmyNewView/armyNewPanel/armyGoodPanel/tabBoxGroup/item");
        Assert.True(city.RunUntil(() => Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 18) >= 10, 3000));
        city.Click(Camera + "RewardTipView");
        city.Click(Camera + "ArmyNewView/armyNewPanel/tab/tabGrid/item");
        city.Click(Camera + "ArmyNewView/armyNewPanel/armySurveyPanel/btnGrid/item(Clone)#2");
        string depot = Camera + "ArmyDepotView/armyDepotPanel/depotItems/depotGrid/";
        city.Click(Camera + "ArmyDepotView/armyDepotPanel/btnIn");
        city.Click(Camera + "ArmyDepotView/armyDepotListPanel/depotItems/depotGrid/item/btnSure");
        city.Click(Camera + "ArmyDepotView/armyDepotListPanel/depotItems/depotGrid/item(Clone)/btnSure");
        city.Click(Camera + "ArmyDepotView/armyDepotListPanel/btnClose");
        Assert.True(city.RunUntil(() => Proxy.armyDepotProxy.view.armyDepotPanel.depotList.Count == 2, 3000));
        city.Click(depot + "item");
        Player::Program.Run("click " + Camera + "ArmyDepotView/armyDepotPanel/btnOut", 0);
        city.Find(depot + "item(Clone)").SendMessage("OnClick");
        Assert.True(city.RunUntil(() => Proxy.armyDepotProxy.view.armyDepotPanel.depotList.Count == 1, 3000));
        Assert.Equal("银币箱", city.Find(depot + "item/labName").GetComponent<UILabel>().text);
        city.Click(Camera + "RewardTipView");
        city.Click(Camera + "ArmyDepotView/btnBack");
        Assert.Empty(city.Errors);
        city.Click(Camera + "ArmyNewView/btnBack");   // back to the main city, as the player leaves it
    }
}
