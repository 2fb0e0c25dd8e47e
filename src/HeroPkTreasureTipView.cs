/*
 * Popup that lists the contents of one gift. It reads Proxy.heroPkTreasureTipProxy.giftId, looks
 * up that gift's entries in BaseData.GiftBaseMap and shows each one as an ArmyShopItemVo in
 * tabGrid. The title wording depends on the gift id, and hide only deactivates the object, so the
 * view is reused across shows.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System.Collections.Generic;

public class HeroPkTreasureTipView : UIBaseView
{
    //label
    public UILabel lab;
    //grid
    public DataGroup tabGrid;
    public GameObject btnClose;
    public List<ArmyShopItemVo> armyShopItemList = new List<ArmyShopItemVo>();

    private bool isInit = false;

    void Awake()
    {
        init();
    }

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "btnClose" }, "");
        // The title label is found under a child named title, while the grid and close button sit
        // at the root.
        Utils.setUiItemWithSameName(this, new string[] { "lab" }, "title");
        tabGrid.init(armyShopItemList, typeof(ArmyShopItem));
        UIEventListener.Get(btnClose).onClick = onClick;
    }

    private void onClick(GameObject go)
    {
        Proxy.heroPkTreasureTipProxy.hide();
    }

    public override void show()
    {
        this.gameObject.SetActive(true);
        redraw();
    }

    public void redraw()
    {
        redrawRewardItem();
        redrawTitle();
    }

    private void redrawTitle()
    {
        Debug.Log(Proxy.heroPkTreasureTipProxy.giftId);
        // Gift id 200 gets the random-items title, and every other id gets the fixed-items title.
        lab.text = Proxy.heroPkTreasureTipProxy.giftId == 200 ? "随机获得以下物品" : "获得以下物品";
    }

    private void redrawRewardItem()
    {
        // The list is cleared first, so a missing gift entry (null list) leaves the grid empty
        // instead of showing the previous gift.
        armyShopItemList.Clear();
        IList<GiftBaseVo> list = BaseData.GiftBaseMap[Proxy.heroPkTreasureTipProxy.giftId]; 
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Each gift row is copied as type, id and count into a shop item entry for the
                // grid renderer.
                armyShopItemList.Add(new ArmyShopItemVo(list[i].ItemType, list[i].ItemId, list[i].ItemNum));
            }

        }
        tabGrid.flushData();
    }

    public override void hide()
    {
        this.gameObject.SetActive(false);
    }
}
