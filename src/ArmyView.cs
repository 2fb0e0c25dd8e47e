/*
 * Top-level army screen. It opens a currency bar for a fixed set of item types. If the player has
 * no army (armyId 0) it shows the army list panel; otherwise it requests the member list with
 * MSG.ArmyUserList. show also picks the starting tab from armyProxy.armyShowType, while showArmy
 * repeats the same branch without touching the tab, and hide closes the currency bar that show
 * opened.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class ArmyView : ModuleBaseView
{
    public ArmyListPanel armyListPanel;
    public ArmyPanel armyPanel;
    public GameObject btnBack;
    bool isInit;
    List<CommonItem> commonItems = new List<CommonItem>();

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        commonItems.Clear();
        // itemTypes and ids are paired by index, so the ITEM entry gets id 18 and the other four
        // get 0; both lists must keep the same length.
        List<ITEM_TYPE> itemTypes = new List<ITEM_TYPE> { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN, ITEM_TYPE.MEDAL_MONEY };
        List<int> ids = new List<int> { 18, 0, 0, 0, 0 };
        for (int i = 0; i < itemTypes.Count; i++)
        {
            var commonItem = new CommonItem();
            commonItem.ItemType = itemTypes[i];
            commonItem.ItemId = ids[i];
            commonItems.Add(commonItem);
        }

        Utils.addUIItemComponent(this, new string[] { "armyListPanel", "armyPanel" ,}, "");
        Utils.setUiItemWithSameName(this, new string[] { "btnBack" }, "");
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }
    void onClickBack(GameObject go)
    {
        Proxy.armyProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.show(commonItems);

        // An armyId of 0 means the player is not in an army.
        if (Model.armyVo.armyId == 0)
        {
            armyListPanel.show();
            armyPanel.hide();
        }
        else
        {
            if (Proxy.armyProxy.armyShowType == ArmyShowType.Chat)
            {
                // Only the Chat show type opens the chat tab; every other type opens the shop tab.
                Proxy.armyProxy.selectedTab = ArmyTabEnum.chat;
            }
            else
            {
                Proxy.armyProxy.selectedTab = ArmyTabEnum.armyShop;
            }
            // In this branch neither panel is shown or hidden here; only the member list request
            // is sent.
            new BaseRqst(MSG.ArmyUserList).send();
        }
    }

    public void showArmy()
    {
        if (Model.armyVo.armyId == 0)
        {
            armyListPanel.show();
            armyPanel.hide();
        }
        else
        {
            new BaseRqst(MSG.ArmyUserList).send();
        }
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }
}
