using UnityEngine;
using Xunit;

/// <summary>
/// Draws and passes, and the seasonal activities: opened from the main city's button, a draw or a spin whose reply
/// changes the tokens or items on screen.
/// </summary>
[Collection("MainCity")]
public class SeasonalTests
{
    const string Camera = "Main/UIRoot(Clone)/Camera/";
    readonly MainCity city;

    public SeasonalTests(MainCity city)
    {
        this.city = city;
    }

    [Fact]
    public void ASeasonalActivityProxyInitBuiltOpensFromItsButtonAndADrawSpendsItsToken()
    {
        city.Errors.Clear();
        // LUO_ZI_WU_HUI (54): built by Proxy.init now, opened by its EventDataInfo reply
        city.Click(Camera + "IndexSceneView/activityBtnGrid/activityBtn54");
        Assert.True(city.RunUntil(() => !string.IsNullOrEmpty(label(Camera + "LuoZiWuHuiLayer/Txt_propNum")), 300), string.Join("\n", city.Errors));
        int tokens = int.Parse(label(Camera + "LuoZiWuHuiLayer/Txt_propNum"));
        city.Click(Camera + "LuoZiWuHuiLayer/btnNotice");
        Assert.True(city.RunUntil(() => label(Camera + "LuoZiWuHuiLayer/Txt_propNum") == (tokens - 1).ToString(), 300), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void AHeroLotterySpinSpendsItsItemAndShowsTheCellsWon()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/normalBtnGrid/turn");
        Assert.True(city.RunUntil(() => Proxy.turnTableTwoProxy.view != null && Proxy.turnTableTwoProxy.view.gameObject.activeInHierarchy, 300), string.Join("\n", city.Errors));
        int before = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 12);
        city.Click(Camera + "TurnTableTwoView/Btn_drawTen");
        Assert.True(city.RunUntil(() => Proxy.slowRewardTipProxy.getView() != null && Proxy.slowRewardTipProxy.getView().gameObject.activeInHierarchy, 300), string.Join("\n", city.Errors));
        Assert.Equal(before - 100, Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 12));
        Assert.Empty(city.Errors);
        city.Home();
    }

    string label(string path)
    {
        GameObject found = city.Find(path);
        return found == null ? null : found.GetComponent<UILabel>().text;
    }
}
