/*
 * Top-level army window. init() builds the currency list for the top bar, binds the list panel and
 * the army panel, and wires the back button to Proxy.armyNewProxy.hide(). show() and showArmy()
 * branch on Model.armyVo.armyId. When it is zero, they show the army list panel and hide the army
 * panel; otherwise they send an ArmyUserList request and leave both panels as they are.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class ArmyNewView : ModuleBaseView
{
    public ArmyListPanel armyListPanel;
    public ArmyNewPanel armyNewPanel;
    public GameObject btnBack;
    bool isInit = false;

    List<CommonItem> commonItems = new List<CommonItem>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        commonItems.Clear();
        // List_type and List_id are paired by index, so both must keep the same length.
        var List_type = new List<ITEM_TYPE>()
        { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN, ITEM_TYPE.MEDAL_MONEY };
        // Only the ITEM entry carries an id; the other entries use 0.
        var List_id = new List<int>()
        { 18, 0, 0, 0, 0 };

        for (int i = 0; i < List_type.Count; i++)
        {
            CommonItem cmItem = new CommonItem();
            cmItem.ItemType = List_type[i];
            cmItem.ItemId = List_id[i];
            commonItems.Add(cmItem);
        }
        Utils.addUIItemComponent(this, new string[] { "armyListPanel", "armyNewPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnBack" });

        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.armyNewProxy.hide();
    }

    void Awake()
    {
        init();

    }

    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.show(commonItems);
        if (Model.armyVo.armyId == 0)
        {
            armyListPanel.show();
            armyNewPanel.hide();
        }
        else
        {
            // The tab is chosen before the request is sent: Normal opens the survey tab, and any
            // other show type opens the shop tab.
            if (Proxy.armyNewProxy.armyShowType == ArmyShowType.Normal)
            {
                Proxy.armyNewProxy.selectedTab = ArmyNewTabEnum.survey;
            }
            else
            {
                Proxy.armyNewProxy.selectedTab = ArmyNewTabEnum.shop;
            }
            new BaseRqst(MSG.ArmyUserList).send();
        }
    }

    public void showArmy()
    {
        if (Model.armyVo.armyId == 0)
        {
            armyListPanel.show();
            armyNewPanel.hide();
        }
        else
        {
            new BaseRqst(MSG.ArmyUserList).send();
        }
    }

    public override void hide()
    {
        base.hide();
        // Hides the currency bar that show() opened.
        Proxy.userMoneyProxy.hide();
    }

}
