/*
 * Buys and draws from the main city's hero, medal and shop screens on the shared fixture, checking
 * that each spends what the player holds and shows its reward. Each test clears the error log
 * itself and leaves its screens open; the next test's constructor closes them through Home. The
 * reward helper returns null until the reward tip is active, so the RunUntil waits poll it until
 * the expected first reward name appears. The text helper reads a label's text under the UI
 * camera.
 */
using protocol;
using Xunit;

/// <summary>
/// Heroes, medals and shops from the main city: a buy or draw spends what the player holds and its reply shows.
/// </summary>
[Collection("MainCity")]
public class ShopTests
{
    const string camera = "Main/UIRoot(Clone)/Camera/";
    readonly MainCity city;

    public ShopTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    /// <summary>
    /// A path that is not found makes Find return null, and the GetComponent call then throws,
    /// failing the test at that line.
    /// </summary>
    string text(string path)
    {
        return city.Find(camera + path).GetComponent<UILabel>().text;
    }

    /// <summary>The name of the first item the reward tip shows, once it shows.</summary>
    string reward()
    {
        // Reading the label only while the tip is active stops a stale name from an earlier reward
        // from matching.
        return Proxy.rewardTipProxy.getView() != null && Proxy.rewardTipProxy.getView().gameObject.activeSelf ? text("RewardTipView/rewardGrid/item/baseRewardItem/labName") : null;
    }

    [Fact]
    public void AHeroForSaleBoughtWithDiamondsIsOwned()
    {
        city.Errors.Clear();
        // The balance is read before any click, so the 200-diamond check covers only this
        // purchase.
        int diam = Model.userVo.commonUser.diam;
        city.Click(camera + "IndexSceneView/normalBtnGrid/hero");
        city.Click(camera + "HeroView/heroPanel/heroItems/heroGrid/item#3/item/frame");
        Assert.Equal("未拥有", text("HeroInfoView/heroBuyInfo/heroHadLabel"));
        city.Click(camera + "HeroInfoView/heroBuyInfo/btnBuy");
        city.Click(camera + "ShopTipView/shopTipPanel/btnGrid/btnDiamYellow");
        Assert.True(city.RunUntil(() => reward() == "狙击手", 3000));
        // Ownership is checked through the base skin of hero id 3, not through any hero record.
        Assert.True(Model.userVo.isSkinBuy(Model.userVo.getBaseSkinId(3)));
        Assert.Equal(diam - 200, Model.userVo.commonUser.diam);
        Assert.Empty(city.Errors);
    }

    [Fact]
    public void AMedalDrawSpendsItsTokenAndAnotherIsRefused()
    {
        city.Errors.Clear();
        string buy = camera + "MedalView/medalDrawPanel/drawGrid/item/drawDetailGrid/item/btnBuy";
        city.Click(camera + "IndexSceneView/normalBtnGrid/medal");
        city.Click(camera + "MedalView/tab/tabGrid/item(Clone)#1");
        city.Click(buy);
        Assert.True(city.RunUntil(() => reward() == "勋章币", 3000));
        // Dismissing the reward tip lets the draw's result panel underneath be checked.
        city.Click(camera + "RewardTipView");
        Assert.True(city.Find(camera + "MedalView/medalDrawPanel/medalDrawRewardPanel").activeInHierarchy);
        // The draw's token is expected to be spent down to 0, which is why a second draw must be
        // refused.
        Assert.Equal(0, Model.userVo.getItemValue(ITEM_TYPE.GRAIN));
        city.Click(buy);
        // The refusal shows as a text tip rather than as a request failure, so the error log stays
        // empty.
        Assert.Equal("无不足！", text("TextTipView/textInfos/item/labText"));
        Assert.Empty(city.Errors);
    }

    [Fact]
    public void ASkinPresentedToAFriendIsPaidInDiamonds()
    {
        city.Errors.Clear();
        city.Click(camera + "IndexSceneView/normalBtnGrid/shop");
        city.Click(camera + "ShopView/tab/tabGrid/item(Clone)#3");
        city.Click(camera + "ShopView/shopHeroPanel/heroItems/heroGrid/item/item/btnPresent");
        city.Click(camera + "ShopTipView/shopTipPanel/btnGrid/btnPresent");
        city.Click(camera + "ShopTipView/shopTipFriendPanel/friendItems/friendGrid/item/btnPresent");
        // The balance is read after choosing the friend, just before the final present click, so
        // only that click's cost counts.
        int diam = Model.userVo.commonUser.diam;
        city.Click(camera + "ShopTipView/shopTipPresentPanel/btnPresent");
        // The test only checks that the balance drops, not by how much.
        Assert.True(city.RunUntil(() => Model.userVo.commonUser.diam < diam, 3000));
        Assert.Empty(city.Errors);
    }

    [Fact]
    public void TodaysHeroBattleShowsOnThePrepareScreenAndItsAwardIsTaken()
    {
        city.Errors.Clear();
        city.Click(camera + "IndexSceneView/modelGrid/item");
        Assert.True(city.RunUntil(() => Proxy.heroPkTipProxy.response != null, 3000));
        Assert.Equal("[突击手]", text("BattlePrepareView/heroPkPanel/contentLine2/content3"));
        city.Click(camera + "BattlePrepareView/heroPkPanel/btnShow");
        // The award row is reached through the tip opened by the show button, so both clicks are
        // needed in this order.
        city.Click(camera + "HeroPkTipView/heroPkItems/heroPkGrid/item(Clone)#1/heroPkLeft/btnGet");
        Assert.True(city.RunUntil(() => reward() == "银币", 3000));
        Assert.Empty(city.Errors);
    }

    [Fact]
    public void APropShopBuyShowsTheGoodsAndCountsAgainstItsLimit()
    {
        city.Errors.Clear();
        string row = camera + "ShopView/shopStorePanel/propItems/propGrid/item";
        city.Click(camera + "IndexSceneView/normalBtnGrid/shop");
        city.Click(camera + "ShopView/tab/tabGrid/item(Clone)#7");
        city.Click(row + "/btnBuy");
        Assert.True(city.RunUntil(() => reward() == "升星石", 3000));
        // The limit label shows one of five daily buys used after this single purchase.
        Assert.Equal("每日限购[00ff2a](1/5)[-]", text("ShopView/shopStorePanel/propItems/propGrid/item/limit/labLimit"));
        Assert.Empty(city.Errors);
    }
}
