/*
 * Builds the friend picker opened from the pass upgrade window. It has two tabs, friends and army,
 * and a list of players from Model.friendVo for the selected tab, each with a present button. The
 * selected tab lives in Proxy.newPassportProxy.selectedFriendTab: tab items read it to mark
 * themselves selected, and selectTab changes it and rebuilds both grids. Pressing present stores
 * the chosen friend on the proxy and sends a grade request with that friend's uid.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class NewPassportUpFriendTabItemVo : BaseTabItemVo
{
    public PassportUpFriendTabEnum passportUpFriendTabEnum;

    /// <summary>
    /// The tab is marked selected when its enum equals the proxy's selectedFriendTab at build time,
    /// so tabs must be rebuilt after the selection changes.
    /// </summary>
    public NewPassportUpFriendTabItemVo(string labName, PassportUpFriendTabEnum passportUpFriendTabEnum)
        : base(labName, passportUpFriendTabEnum == Proxy.newPassportProxy.selectedFriendTab)
    {
        this.passportUpFriendTabEnum = passportUpFriendTabEnum;
    }
}

public class NewPassportUpFriendTabItem : BaseTabItem
{
    private NewPassportUpFriendTabItemVo passportUpFriendTabItemVo;

    protected override void onClickItem(GameObject go)
    {
        // The click reaches this panel through the pass view only while that view exists and is
        // active in the hierarchy; otherwise it is ignored.
        if (Proxy.newPassportProxy.view != null && Proxy.newPassportProxy.view.gameObject.activeInHierarchy)
            Proxy.newPassportProxy.view.passportRewardPanel.passportUpPanel.passportUpFriendPanel.selectTab(passportUpFriendTabItemVo.passportUpFriendTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        passportUpFriendTabItemVo = data as NewPassportUpFriendTabItemVo;
        if (passportUpFriendTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}

// ReSharper disable once InconsistentNaming
public class NewPassportUpFriendItemVo : BaseFriendItemVo
{
    public CommonFriend commonfriend;

    public NewPassportUpFriendItemVo(CommonFriend commonFriend)
        : base(commonFriend)
    {
        commonfriend = commonFriend;
        // Name x offset: -23 with showVip, otherwise -7 for a yearly blue VIP, -25 for other blue
        // VIP, and -47 with no VIP mark.
        float rightPosX = showVip ? -23 : showBlueVip ? showBlueVipYear ? -7 : -25 : -47;
        namePosition = new Vector3(rightPosX, 11, 0);
    }
}

public class NewPassportUpFriendItem : BaseFriendItem
{
    public GameObject btnPresent;
    private NewPassportUpFriendItemVo passportUpFriendItemVo;

    protected override void initItem()
    {
        // Runs the base friend item setup first, then binds the present button.
        base.initItem();
        Utils.setUiItemWithSameName(this, new [] { "btnPresent"}, string.Empty);
        UIEventListener.Get(btnPresent).onClick = onClickPresent;
    }

    private void onClickPresent(GameObject go)
    {
        // The friend is stored on the proxy first, and the request reads the uid back from there.
        Proxy.newPassportProxy.presentFriend = passportUpFriendItemVo.commonfriend;
        new PassportGradeGetRqst(Proxy.newPassportProxy.presentFriend.uid).send();
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        passportUpFriendItemVo = data as NewPassportUpFriendItemVo;
        if (passportUpFriendItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labName.transform.localPosition = passportUpFriendItemVo.namePosition;
    }
}

public class NewPassportUpFriendPanel : MonoBehaviour
{
    //滚动块
    public UIScrollView friendItems;

    public DataGroup friendGrid;

    public DataGroup tabGrid;

    public GameObject btnClose;

    public List<NewPassportUpFriendTabItemVo> tabList;

    public List<NewPassportUpFriendItemVo> friendList;

    private bool isInit;

    private Dictionary<PassportUpFriendTabEnum, string> tabNames;

    /// <summary>
    /// Lists and tab names are created in the constructor so they exist before init hands the lists
    /// to the grids.
    /// </summary>
    public NewPassportUpFriendPanel()
    {
        tabList = new List<NewPassportUpFriendTabItemVo>();
        friendList = new List<NewPassportUpFriendItemVo>();
        tabNames = new Dictionary<PassportUpFriendTabEnum, string>
        {
            {PassportUpFriendTabEnum.friend, "好友"},
            {PassportUpFriendTabEnum.army, "军队"}
        };
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "friendGrid" }, "friendItems");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "friendItems", "btnClose" }, string.Empty);

        tabGrid.init(tabList, typeof(NewPassportUpFriendTabItem));
        friendGrid.init(friendList, typeof(NewPassportUpFriendItem));

        UIEventListener.Get(btnClose).onClick = (go) =>
        {
            hide();
        };
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        new BaseRqst(MSG.FriendList).send();
        // Both the friend and army lists are requested, then the panel redraws at once from the
        // lists Model.friendVo already holds.
        new BaseRqst(MSG.ArmyUserOnlineList).send();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void selectTab(PassportUpFriendTabEnum passportUpFriendTabEnum)
    {
        // Re-selecting the current tab skips the redraw.
        if (Proxy.newPassportProxy.selectedFriendTab == passportUpFriendTabEnum)
        {
            return;
        }
        Proxy.newPassportProxy.selectedFriendTab = passportUpFriendTabEnum;
        // Redrawing both grids refreshes the tabs' selected flags as well as the player list.
        redraw();
    }

    public void redraw()
    {
        redrawTabGrid();
        redrawFriendGrid();
    }

    private void redrawTabGrid()
    {
        tabList.Clear();
        foreach (PassportUpFriendTabEnum tabEnum in tabNames.Keys)
        {
            string tabName = tabNames[tabEnum];
            tabList.Add(new NewPassportUpFriendTabItemVo(tabName, tabEnum));
        }

        tabGrid.flushData();
    }

    private void redrawFriendGrid()
    {
        friendList.Clear();
        // A tab value outside the two cases leaves this list empty, so no rows are shown.
        List<CommonFriend> commonFriends = new List<CommonFriend>();
        switch (Proxy.newPassportProxy.selectedFriendTab)
        {
            case PassportUpFriendTabEnum.friend:
                commonFriends = Model.friendVo.JustForFriendsList;
                break;
            case PassportUpFriendTabEnum.army:
                commonFriends = Model.friendVo.JustForArmyList;
                break;
        }

        for (int i = 0; i < commonFriends.Count; i++)
        {
            friendList.Add(new NewPassportUpFriendItemVo(commonFriends[i]));
        }
        friendGrid.flushData();
        friendItems.ResetPosition();
    }
}
