extern alias Player;
using Xunit;

/// <summary>
/// The guild from the main city's "army" button: the guild list, and a guild made there shown on its overview.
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
        Assert.Empty(city.Errors);
        city.Click(Camera + "ArmyNewView/btnBack");   // back to the main city, as the player leaves it
    }
}
