/*
 * Clicks from the main city into the anti-addiction form, the offer panels and the payment
 * screens, then checks what each reply leaves on screen or in the player model. The constructor
 * resets the shared fixture and clears its error log for every test. Each test then ends with
 * close, which presses the screen's own button and asserts that nothing was logged. Spending tests
 * compare against the balance read just before the click, and reward checks go through rewarded,
 * which totals the reward tip's current items by type.
 */
using System.Linq;
using protocol;
using Xunit;

/// <summary>
/// The login's anti-addiction form, the main city's offers and the payment screens, clicked from the main city: each
/// through its request to the stand-in game server (or its table) to what the reply shows.
/// </summary>
[Collection("MainCity")]
public class PaymentAndCityTests
{
    const string Ui = "Main/UIRoot(Clone)/Camera/";
    const string City = Ui + "IndexSceneView/";
    readonly MainCity city;

    public PaymentAndCityTests(MainCity city)
    {
        this.city = city;
        // Home runs before Errors.Clear, so errors logged while closing leftover screens do not
        // fail this test.
        city.Home();
        city.Errors.Clear();
    }

    /// <summary>Closes the screen by its close button, as a user does (city.Home would close the main city too).</summary>
    void close(string button)
    {
        city.Click(button);
        // This assert covers everything logged since the constructor cleared the list, not just
        // the close.
        Assert.Empty(city.Errors);
    }

    int rewarded(ITEM_TYPE type)
    {
        // Sums ItemNum over the tip's items of one type. For example, coin items of 60 and 40 give
        // 100, and a type the tip lacks gives 0.
        return Proxy.rewardTipProxy.rewardCommonItems.Where(i => i.ItemType == type).Sum(i => i.ItemNum);
    }

    [Fact]
    public void TheAntiAddictionFormRefusesAnEmptyFormAndRegistersAFilledOne()
    {
        city.Click(City + "rightBtnGrid/Btn_screenTime");
        city.Click(Ui + "ScreenTimeLayer/Img_noticSign/Btn_sign");
        city.Click(Ui + "ScreenTimeLayer/Panel_enterInfo/btnSure");
        // Thirty frames give any reply to the empty form time to land, so a false flag afterwards
        // shows the form was refused.
        city.Run(30);
        Assert.False(Proxy.screenTimeProxy.bHadSign);
        ScreenTimeLayer form = Proxy.screenTimeProxy.view;
        // The values go straight into the inputs' value fields rather than being typed, so only
        // the submit path is exercised.
        form.inputName.value = "张三";
        form.inputID.value = "110101199001011234";
        city.Click(Ui + "ScreenTimeLayer/Panel_enterInfo/btnSure");
        // Only the filled form's submit turns bHadSign true; the wait allows 300 frames for it.
        Assert.True(city.RunUntil(() => Proxy.screenTimeProxy.bHadSign, 300));
        Assert.True(form.Img_noticDraw.activeSelf);
        close(Ui + "ScreenTimeLayer/btnClose");
    }

    [Fact]
    public void TheFirstRechargePanelShowsItsThreeGifts()
    {
        city.Click(City + "indexSceneMyUserItem/btnGrid/btnFirstRecharge");
        IndexSceneFirstRechargePanel panel = Proxy.indexSceneProxy.view.indexSceneFirstRechargePanel;
        // The gift labels are compared in order, so a reordered reward list also fails.
        Assert.Equal(new[] { "银币", "100", "金币" }, panel.rewardList.Select(r => r.labName));
        close(City + "indexSceneFirstRechargePanel/btnClose");
    }

    [Fact]
    public void TheLimitBoxOpensOnTheBoxesOfItsReply()
    {
        Assert.True(Proxy.indexSceneProxy.view.btnLimitTimeBox.activeSelf);
        city.Click(City + "activityBtnGrid/btnLimitTimeBox");
        IndexSceneLimitTimeBoxPanel panel = Proxy.indexSceneProxy.view.indexSceneLimitTimeBoxPanel;
        // The panel opens only once its reply arrives, hence the wait rather than a direct check.
        Assert.True(city.RunUntil(() => panel.gameObject.activeSelf, 300));
        Assert.Equal(2, panel.infoList.Count);
        Assert.Equal("限时特惠：金币与钻石", panel.boxInfoTxt.text);
        close(City + "indexSceneLimitTimeBoxPanel/closeBtn");
    }

    [Fact]
    public void TheYuanStarBagOpensWithItsCountdownAndPrices()
    {
        // The button turns active only after the main city's data arrives, so the test waits
        // before clicking.
        Assert.True(city.RunUntil(() => Proxy.indexSceneProxy.view.btnYuanUpStar.activeSelf, 300));
        city.Click(City + "activityBtnGrid/btnYuanUpStar");
        IndexSceneYuanUpStarPanel panel = Proxy.indexSceneProxy.view.indexSceneYuanUpStarPanel;
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal("200", panel.afterPriceLabel.text);
        close(City + "indexSceneYuanUpStarPanel/btnClose");
    }

    [Fact]
    public void TheAnnouncementShowsTheTextOfItsReply()
    {
        city.Click(City + "normalBtnGrid/notice");
        Assert.True(city.RunUntil(() => Proxy.gxTipProxy.commonGxGet != null, 300));
        Assert.StartsWith("服务器维护公告", Proxy.gxTipProxy.view.contentLabel.text);
        close(Ui + "GxTipView/btnClose");
    }

    [Fact]
    public void TheOneBuyIsBoughtForTenDiamondsAndShowsItsRewards()
    {
        city.Click(City + "activityBtnGrid/oneBuy");
        Assert.True(city.RunUntil(() => Proxy.oneBuyProxy.view != null && Proxy.oneBuyProxy.view.btnBuy.activeSelf, 300));
        // Other tests in the shared fixture may have spent diamonds, so the balance is read here
        // and the check is against this delta.
        int diamonds = Model.userVo.commonUser.diam;
        city.Click(Ui + "OneBuyView/btnBuy");
        Assert.True(city.RunUntil(() => Proxy.oneBuyProxy.view.btnBought.activeSelf, 300));
        // The buy costs exactly 10 diamonds, e.g. 500 before gives 490 after.
        Assert.Equal(diamonds - 10, Model.userVo.commonUser.diam);
        Assert.Equal(100, rewarded(ITEM_TYPE.COIN));
        close(Ui + "OneBuyView/btnClose");
    }

    [Fact]
    public void TheRechargeRewardsAndFourHeroPackShowTheirReplies()
    {
        city.Click(City + "activityBtnGrid/luckRecharge");
        Assert.Equal("累计充值：[f3fc04]30元[-]", Proxy.luckRechargeProxy.view.labTotalRecharge.text);
        close(Ui + "LuckRechargeView/btnClose");
        city.Click(City + "activityBtnGrid/fourHero");
        Assert.Equal(2, Proxy.fourHeroProxy.view.heroList.Count);
        close(Ui + "FourHeroView/btnClose");
    }

    [Fact]
    public void TheVipGiftIsTakenOnceAndShowsItsItems()
    {
        city.Click(City + "indexSceneMyUserItem/vip");
        Assert.True(city.RunUntil(() => Proxy.VIPProxy.view != null && Proxy.VIPProxy.view.gameObject.activeSelf, 300));
        city.Click(Ui + "VIPView/vipBottomPanel/btnGet");
        // Waits for the entry at index 1 of vipList to report its gift as taken; the hidden get
        // button then shows it cannot be taken twice.
        Assert.True(city.RunUntil(() => Proxy.VIPProxy.vipList[1].giftRewardState, 300));
        Assert.False(Proxy.VIPProxy.view.vipBottomPanel.btnGet.activeSelf);
        // Counts hero-type items only, so other reward types in the tip do not affect the total.
        Assert.Equal(2, rewarded(ITEM_TYPE.HERO));   // VIP1's gift: the two heroes its screen shows
        close(Ui + "VIPView/btnBack");
    }

    [Fact]
    public void TheVipFundIsBoughtForItsDiamonds()
    {
        city.Click(City + "activityBtnGrid/activityBtn10");
        // The screen is ready once a selected fund info exists, which comes from the server's
        // reply.
        Assert.True(city.RunUntil(() => Proxy.vipStoneProxy.getSelectedCommonVipStoneInfo() != null, 300));
        Assert.Equal("初级基金", Proxy.vipStoneProxy.view.labKindName.text);
        int diamonds = Model.userVo.commonUser.diam;
        city.Click(Ui + "VipStoneView/kind/btnBuy");
        // The buy label's text changing is the signal that the purchase reply has been applied.
        Assert.True(city.RunUntil(() => Proxy.vipStoneProxy.view.labBuy.text == "已购买", 300));
        Assert.Equal(diamonds - 100, Model.userVo.commonUser.diam);
        close(Ui + "VipStoneView/btnBack");
    }

    [Fact]
    public void TheDailyRechargeAwardIsClaimedOnce()
    {
        city.Click(City + "activityBtnGrid/activityBtn22");
        Assert.True(city.RunUntil(() => Proxy.everyChargeProxy.view != null && Proxy.everyChargeProxy.view.rewardList.Count == 3, 300));
        city.Click(Ui + "EveryChargeView/rewardItems/rewardGrid/item/btnGet");
        // Waits until the reply's taken-id list holds id 1; the first row's geted flag must then
        // follow.
        Assert.True(city.RunUntil(() => Proxy.everyChargeProxy.everyChargeInfoResponse.takeIdList.Contains(1), 300));
        Assert.True(Proxy.everyChargeProxy.view.rewardList[0].geted);
        // Totals the coin items the reward tip holds after this claim.
        Assert.Equal(200, rewarded(ITEM_TYPE.COIN));
        close(Ui + "EveryChargeView/btnClose");
    }

    [Fact]
    public void TheWeDuanPrivilegesShowTheTabsOfTheirReply()
    {
        city.Click(City + "indexSceneMyUserItem/btnGrid/btnWD");
        // Waits for exactly two info tabs before checking that the activity list has a single
        // entry.
        Assert.True(city.RunUntil(() => Proxy.weDuanProxy.view != null && Proxy.weDuanProxy.view.infoList.Count == 2, 300));
        Assert.Single(Proxy.weDuanProxy.view.activityList);
        close(Ui + "WeDuanView/btnClose");
    }
}
