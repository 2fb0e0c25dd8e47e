/*
 * The root passport screen. It owns the tab bar, the reward, task and shop panels, and the
 * currency bar shown while it is open. Tab clicks call selectTab. That stores the choice on the
 * passport proxy and redraws, which rebuilds the tabs, hides all three panels and shows only the
 * selected one. Because each panel's show sends its own request, every redraw re-requests that
 * panel's data.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class PassportView : ModuleBaseView
{
    public GameObject btnBack;
    public DataGroup tabGrid;
    public List<PassportTabItemVo> tabList = new List<PassportTabItemVo>();
    public PassportRewardPanel passportRewardPanel;
    public PassportTaskPanel passportTaskPanel;
    public PassportShopPanel passportShopPanel;
    private List<CommonItem> showItems = new List<CommonItem>();
    private void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "passportRewardPanel", "passportTaskPanel", "passportShopPanel"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid"}, "tab");
        Utils.setUiItemWithSameName(this, new string[] { "btnBack"}, string.Empty);
        tabGrid.init(tabList, typeof(PassportTabItem));
        // The money bar shows item 38, the shop's price item, plus diamonds, gold and coins. Only
        // the ITEM entry gets an id; the others keep the default.
        ITEM_TYPE[] array = new ITEM_TYPE[] { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN};
        for (int i = 0; i < array.Length; i++)
        {
            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = array[i];
            if (commonItem.ItemType == ITEM_TYPE.ITEM)
            {
                commonItem.ItemId = 38;
            }
            showItems.Add(commonItem);
        }
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.passportProxy.hide();
    }

    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.show(new Vector3(-120f, 292f, 0f), showItems, 21);
        redraw();
    }

    public override void hide()
    {
        // Message listeners are stopped before the view hides, and the money bar is closed last.
        Proxy.passportProxy.endAllMsgListener();
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

    public void selectTab(PassportTabEnum passportTabEnum)
    {
        // Re-selecting the current tab is ignored, so the panel is not shown again and sends no
        // new request.
        if (Proxy.passportProxy.selectedTab == passportTabEnum)
        {
            return;
        }
        Proxy.passportProxy.selectedTab = passportTabEnum;
        redraw();
    }

    public void redraw()
    {
        redrawTabGrid();
        redrawTabInfo();
    }

    private void redrawTabGrid()
    {
        tabList.Clear();
        Dictionary<PassportTabEnum, string>.Enumerator enumerator = Proxy.passportProxy.tabNames.GetEnumerator();
        while (enumerator.MoveNext())
        {
            PassportTabEnum key = enumerator.Current.Key;
            string value = enumerator.Current.Value;
            tabList.Add(new PassportTabItemVo(value, key));
        }
        tabGrid.flushData();
    }

    private void redrawTabInfo()
    {
        // All panels are hidden first, so exactly one is visible afterwards. If the tab value
        // matches no case, none is shown.
        passportRewardPanel.hide();
        passportTaskPanel.hide();
        passportShopPanel.hide();
        switch (Proxy.passportProxy.selectedTab)
        {
            case PassportTabEnum.reward:
                {
                    passportRewardPanel.show();
                    break;
                }
            case PassportTabEnum.task:
                {
                    passportTaskPanel.show();
                    break;
                }
            case PassportTabEnum.shop:
                {
                    passportShopPanel.show();
                    break;
                }
        }
    }
}
