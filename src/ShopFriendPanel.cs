/*
 * Shows the friend-shop tab. show runs one-time setup, activates the panel, requests
 * FriendShopInfo and redraws at once from local data. Rows come from every FriendShopBaseMap
 * entry, collected once in init and sorted ascending by PId. Each redraw wraps those entries in
 * fresh ShopFriendItemVo objects and refills friendList, the list handed to friendGrid.init. The
 * cost widget shows the user's count of ITEM 35.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ShopFriendPanel : MonoBehaviour
{
    public GameObject btnAdd;
    public GameObject cost;
    public BaseCostItem baseCostItem;

    public DataGroup friendGrid;
    public UIScrollView friendItems;

    private bool isInit = false;

    public List<ShopFriendItemVo> friendList = new List<ShopFriendItemVo>();

    private List<FriendShopBaseVo> _friendShopBaseVoArr = new List<FriendShopBaseVo>();

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "cost");
        Utils.setUiItemWithSameName(this, new string[] { "friendGrid" }, "friendItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnAdd" }, "cost");
        Utils.setUiItemWithSameName(this, new string[] { "friendItems", "cost" });
        
        // friendGrid holds this friendList instance, so redraws must clear and refill it in place
        // rather than assign a new list.
        friendGrid.init(friendList, typeof(ShopFriendItem));

        UIEventListener.Get(btnAdd).onClick = onClickAdd;

        var list =  BaseData.FriendShopBaseMap.Values.GetEnumerator();
        while (list.MoveNext())
        {
            _friendShopBaseVoArr.Add(list.Current);
        }
        
        // Sorting once here fixes the row order for every later redraw; for example, PIds 3, 1, 2
        // are shown as 1, 2, 3.
        _friendShopBaseVoArr.Sort((vo, baseVo) =>
        {
            return vo.PId.CompareTo(baseVo.PId);
        });
    }

    private void onClickAdd(GameObject go)
    {
        Proxy.introduceTipProxy.show(31);
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        new BaseRqst(protocol.MSG.FriendShopInfo).send();
        // Drawn from current local data without waiting for the FriendShopInfo reply.
        redraw();
    }


    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawFriendGrid();
        redrawCost();
    }

    private void redrawFriendGrid()
    {
        friendList.Clear();
        for (int i = 0; i < _friendShopBaseVoArr.Count; i++)
        {
            friendList.Add(new ShopFriendItemVo(_friendShopBaseVoArr[i]));
        }

        friendGrid.flushData();
        // Each rebuild also moves the scroll view back to its start.
        friendItems.ResetPosition();
    }

    private void redrawCost()
    {
        baseCostItem.updateData(new BaseCostItemVo(protocol.ITEM_TYPE.ITEM, 35, Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 35)));
    }
}
