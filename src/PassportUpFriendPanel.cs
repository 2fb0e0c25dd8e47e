/*
 * A popup that lists the player's friends or army mates under two tabs, each row offering to gift
 * a passport upgrade. show sends friend list and army online list requests and then redraws at
 * once from the cached lists in Model.friendVo. The selected tab is kept on the passport proxy, so
 * it survives between shows. Tab rows call selectTab, which stores the choice and rebuilds both
 * grids.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class PassportUpFriendPanel : MonoBehaviour
{
    public UIScrollView friendItems;
    public DataGroup friendGrid;
    public DataGroup tabGrid;
    public GameObject btnClose;
    public List<PassportUpFriendTabItemVo> tabList;
    public List<PassportUpFriendItemVo> friendList;
    private bool isInit;
    /// <summary>
    /// The tab labels come from this map. Its enum keys become the tab identities that selectTab
    /// compares.
    /// </summary>
    private Dictionary<PassportUpFriendTabEnum, string> tabNames;
    public PassportUpFriendPanel()
    {
        this.tabList = new List<PassportUpFriendTabItemVo>();
        this.friendList = new List<PassportUpFriendItemVo>();
        Dictionary<PassportUpFriendTabEnum, string> dictionary = new Dictionary<PassportUpFriendTabEnum, string>();
        dictionary.Add(PassportUpFriendTabEnum.friend, "好友");
        dictionary.Add(PassportUpFriendTabEnum.army, "军队");
        this.tabNames = dictionary;
    }

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "friendGrid"}, "friendItems");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "friendItems", "btnClose"}, string.Empty);
        this.tabGrid.init(this.tabList, typeof(PassportUpFriendTabItem));
        // Both grids keep references to tabList and friendList, so the redraw methods refill these
        // lists in place.
        this.friendGrid.init(this.friendList, typeof(PassportUpFriendItem));
        UIEventListener.Get(this.btnClose).onClick = new UIEventListener.VoidDelegate(this.onClickClose);
    }

    private void onClickClose(GameObject go)
    {
        this.hide();
    }

    private void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.init();
        base.gameObject.SetActive(true);
        new BaseRqst(MSG.FriendList).send();
        new BaseRqst(MSG.ArmyUserOnlineList).send();
        this.redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void selectTab(PassportUpFriendTabEnum passportUpFriendTabEnum)
    {
        // Re-selecting the current tab is ignored, which avoids rebuilding the grids for nothing.
        if (Proxy.passportProxy.selectedFriendTab == passportUpFriendTabEnum)
        {
            return;
        }
        Proxy.passportProxy.selectedFriendTab = passportUpFriendTabEnum;
        this.redraw();
    }

    public void redraw()
    {
        this.redrawTabGrid();
        this.redrawFriendGrid();
    }

    private void redrawTabGrid()
    {
        // The tab rows are rebuilt so each one reads the new selectedFriendTab for its highlight.
        this.tabList.Clear();
        Dictionary<PassportUpFriendTabEnum, string>.Enumerator enumerator = this.tabNames.GetEnumerator();
        while (enumerator.MoveNext())
        {
            PassportUpFriendTabEnum key = enumerator.Current.Key;
            string value = enumerator.Current.Value;
            this.tabList.Add(new PassportUpFriendTabItemVo(value, key));
        }
        this.tabGrid.flushData();
    }

    private void redrawFriendGrid()
    {
        this.friendList.Clear();
        // Stays empty if the selected tab matches neither case, which leaves the grid with no
        // rows.
        List<CommonFriend> list = new List<CommonFriend>();
        switch (Proxy.passportProxy.selectedFriendTab)
        {
            case PassportUpFriendTabEnum.friend:
                {
                    list = Model.friendVo.JustForFriendsList;
                    break;
                }
            case PassportUpFriendTabEnum.army:
                {
                    list = Model.friendVo.JustForArmyList;
                    break;
                }
        }
        // The model lists are only read, and a new view object is made for each entry.
        for (int i = 0; i < list.Count; i++)
        {
            this.friendList.Add(new PassportUpFriendItemVo(list[i]));
        }
        this.friendGrid.flushData();
        // Scrolls back to the top, so switching tabs never leaves the view partway down the list.
        this.friendItems.ResetPosition();
    }
}
