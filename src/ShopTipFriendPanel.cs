/*
 * Friend picker beside the purchase tip, with a friends tab and an army tab. show asks the server
 * for both lists and redraws at once from the lists already held in Model.friendVo. selectTab
 * stores the chosen tab in Proxy.shopTipProxy and then rebuilds both grids, since each tab vo
 * reads its selected state from that proxy when it is built. The vo lists are bound to their
 * DataGroups once in init and afterwards are only cleared and refilled in place.
 */
using UnityEngine;
using System.Collections.Generic;
public class ShopTipFriendPanel : MonoBehaviour
{
    public UIScrollView friendItems;
    public DataGroup friendGrid;
    public DataGroup tabGrid;
    public List<ShopTipFriendTabItemVo> tabList = new List<ShopTipFriendTabItemVo>();
    public List<ShopTipFriendItemVo> friendList = new List<ShopTipFriendItemVo>();

    private bool isInit;
    /// <summary>
    /// Tab captions keyed by tab; redrawTabGrid builds one tab vo per key.
    /// </summary>
    private Dictionary<ShopTipFriendTabEnum, string> tabNames;
    public ShopTipFriendPanel()
    {
        this.tabNames = new Dictionary<ShopTipFriendTabEnum, string>();
        this.tabNames.Add(ShopTipFriendTabEnum.friend, "好友");
        this.tabNames.Add(ShopTipFriendTabEnum.army, "军队");
    }
    void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "friendGrid" }, "friendItems");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "friendItems" });
        this.tabGrid.init(this.tabList, typeof(ShopTipFriendTabItem));
        this.friendGrid.init(this.friendList, typeof(ShopTipFriendItem));
    }
    void Awake()
    {
        this.init();
    }
    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        new BaseRqst(protocol.MSG.FriendList).send();
        new BaseRqst(protocol.MSG.ArmyUserOnlineList).send();
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void selectTab(ShopTipFriendTabEnum shopTipFriendTabEnum)
    {
        // Clicking the tab that is already selected does nothing and skips the redraw.
        if (Proxy.shopTipProxy.selectedFriendTab == shopTipFriendTabEnum)
        {
            return;
        }
        Proxy.shopTipProxy.selectedFriendTab = shopTipFriendTabEnum;
        this.redraw();
    }
    public void redraw()
    {
        redrawTabGrid();
        redrawFriendGrid();
    }
    void redrawTabGrid()
    {
        // Tabs are rebuilt rather than updated because each vo's selected flag is fixed when it is
        // constructed.
        this.tabList.Clear();
        foreach (ShopTipFriendTabEnum shopTipFriendTabEnum in this.tabNames.Keys)
        {
            string labName = this.tabNames[shopTipFriendTabEnum];
            this.tabList.Add(new ShopTipFriendTabItemVo(labName, shopTipFriendTabEnum));
        }
        this.tabGrid.flushData();
    }
    private void redrawFriendGrid()
    {
        this.friendList.Clear();
        List<protocol.CommonFriend> list = new List<protocol.CommonFriend>();
        // A tab value not handled by the switch keeps the empty list, so the grid shows no rows.
        switch (Proxy.shopTipProxy.selectedFriendTab)
        {
            case ShopTipFriendTabEnum.friend:
                list = Model.friendVo.JustForFriendsList;
                break;
            case ShopTipFriendTabEnum.army:
                list = Model.friendVo.JustForArmyList;
                break;
        }
        for (int i = 0; i < list.Count; i++)
        {
            this.friendList.Add(new ShopTipFriendItemVo(list[i]));
        }
        this.friendGrid.flushData();
        // The scroll view returns to its start after the rows are replaced.
        this.friendItems.ResetPosition();
    }
}
