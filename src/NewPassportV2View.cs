/*
 * Builds and drives the season pass screen. Awake attaches the four panel components to their
 * named children, binds the tab grid and labels, and prepares the currencies for the money bar.
 * show opens that bar, closes the level purchase panel, then redraws the tabs and refreshes the
 * pass info. The selected tab lives in Proxy.newPassportV2Proxy, where selectTab writes it and
 * redraw reads it. At most one of the reward, task and shop panels is visible after a redraw.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The season pass screen of the terms NewPassportV2Proxy serves: the tabs, the reward, task and
/// shop panels, the level purchase panel, the currency bar and the season end date.
/// </summary>
public class NewPassportV2View : ModuleBaseView
{
    public List<NewPassportV2TabItemVo> tabList = new List<NewPassportV2TabItemVo>();
    private List<protocol.CommonItem> showItems = new List<protocol.CommonItem>();

    public GameObject btnBack;
    public DataGroup tabGrid;
    public UILabel labEndTime;
    public UISprite rewardType;
    public UISprite rewardNameType;

    public NewPassportV2RewardPanel passportRewardPanel;
    public NewPassportV2TaskPanel passportTaskPanel;
    public NewPassportV2ShopPanel passportShopPanel;
    public NewPassportV2BuyLevelPanel passportBuyLevelPanel;

    void Awake()
    {
        passportRewardPanel = Utils.FindChild(transform, "passportRewardPanel").gameObject.AddComponent<NewPassportV2RewardPanel>();
        passportTaskPanel = Utils.FindChild(transform, "passportTaskPanel").gameObject.AddComponent<NewPassportV2TaskPanel>();
        passportShopPanel = Utils.FindChild(transform, "passportShopPanel").gameObject.AddComponent<NewPassportV2ShopPanel>();
        passportBuyLevelPanel = Utils.FindChild(transform, "passportBuyLevelPanel").gameObject.AddComponent<NewPassportV2BuyLevelPanel>();

        Utils.setUiItemWithSameName(this, new string[] { "tabGrid" }, "Panel_passportInfo/tab");
        Utils.setUiItemWithSameName(this, new string[] { "btnBack" });
        Utils.setUiItemWithSameName(this, new string[] { "labEndTime", "rewardType", "rewardNameType" }, "Panel_passportInfo");

        // The grid is given this tabList instance, which redraw later clears, refills and flushes.
        tabGrid.init(tabList, typeof(NewPassportV2TabItem));

        // The same currencies as the other pass screen; only the ITEM entry carries an item id.
        foreach (protocol.ITEM_TYPE itemType in new protocol.ITEM_TYPE[] { protocol.ITEM_TYPE.ITEM, protocol.ITEM_TYPE.DIAM, protocol.ITEM_TYPE.GOLD, protocol.ITEM_TYPE.COIN })
        {
            protocol.CommonItem commonItem = new protocol.CommonItem();
            commonItem.ItemType = itemType;
            if (itemType == protocol.ITEM_TYPE.ITEM)
            {
                commonItem.ItemId = 38;
            }
            showItems.Add(commonItem);
        }

        // As on the other pass screen, leaving destroys the view, so it is built again when next
        // opened.
        UIEventListener.Get(btnBack).onClick = delegate (GameObject go)
        {
            Proxy.newPassportV2Proxy.hide();
            Object.Destroy(gameObject);
        };
    }

    public override void show()
    {
        base.show();
        // showItems is filled in Awake, so the money bar shows the ITEM, DIAM, GOLD and COIN
        // entries built there.
        Proxy.userMoneyProxy.show(new Vector3(-120, 292, 0), showItems, 21);
        // Only show closes the level purchase panel, because redraw never touches it, so it stays
        // open across tab changes.
        passportBuyLevelPanel.hide();
        redraw();
        updatePassportInfo();
    }

    public override void hide()
    {
        Proxy.userMoneyProxy.hide();
        base.hide();
    }

    public void selectTab(PassportTabEnum passportTabEnum)
    {
        // Choosing the tab that is already selected returns early and skips the rebuild.
        if (Proxy.newPassportV2Proxy.selectedTab == passportTabEnum)
        {
            return;
        }
        Proxy.newPassportV2Proxy.selectedTab = passportTabEnum;
        redraw();
    }

    public void redraw()
    {
        // The tab entries are rebuilt from tabNames on each redraw, one entry per name, in the
        // dictionary's order.
        tabList.Clear();
        foreach (KeyValuePair<PassportTabEnum, string> item in Proxy.newPassportV2Proxy.tabNames)
        {
            tabList.Add(new NewPassportV2TabItemVo(item.Value, item.Key));
        }
        tabGrid.flushData();

        // All three panels are hidden first, so only the selected one shows. A selectedTab outside
        // these three cases leaves none of them visible.
        passportRewardPanel.hide();
        passportTaskPanel.hide();
        passportShopPanel.hide();
        switch (Proxy.newPassportV2Proxy.selectedTab)
        {
            case PassportTabEnum.reward:
                passportRewardPanel.show();
                break;
            case PassportTabEnum.task:
                passportTaskPanel.show();
                break;
            case PassportTabEnum.shop:
                passportShopPanel.show();
                break;
        }
    }

    public void updatePassportInfo()
    {
        int grade = 0;
        long endTime = 0L;
        protocol.PassportInfoResponse passportInfoResponse = Proxy.newPassportV2Proxy.passportInfoResponse;
        // With no response yet, grade and endTime both stay 0, so the sprites come from grade 0
        // and the date from getDateTime(0).
        if (passportInfoResponse != null)
        {
            grade = passportInfoResponse.grade;
            endTime = passportInfoResponse.endTime;
        }
        System.DateTime endDateTime = Proxy.timeProxy.getDateTime(endTime);
        rewardType.spriteName = Proxy.newPassportV2Proxy.getRewardType(grade);
        rewardNameType.spriteName = Proxy.newPassportV2Proxy.getRewardNameType(grade);
        // Month and day are padded to two digits, so month 3 and day 7 print as 03 and 07.
        labEndTime.text = string.Format("结束时间：{0}-{1:00}-{2:00}", endDateTime.Year, endDateTime.Month, endDateTime.Day);
    }
}
