/*
 * Gift list panel that shows either friends or army members, with the chosen tab stored in the
 * proxy so it persists across openings. init binds both grids once to tabList and friendList, so
 * each redraw clears and refills those same list instances and then calls flushData. show sends
 * both list requests and then redraws at once from what Model.friendVo already holds.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class NewPassportV2UpFriendPanel : MonoBehaviour
{
    public UIScrollView friendItems;
    public DataGroup friendGrid;
    public DataGroup tabGrid;
    public GameObject btnClose;

    public List<NewPassportV2UpFriendTabItemVo> tabList;
    public List<NewPassportV2UpFriendItemVo> friendList;

    private bool isInit;

    private Dictionary<PassportUpFriendTabEnum, string> tabNames;

    public NewPassportV2UpFriendPanel()
    {
        // The grids bind to these exact instances in init, so later code must mutate these lists
        // rather than replace them.
        this.tabList = new List<NewPassportV2UpFriendTabItemVo>();
        this.friendList = new List<NewPassportV2UpFriendItemVo>();
        this.tabNames = new Dictionary<PassportUpFriendTabEnum, string>
        {
            { PassportUpFriendTabEnum.friend, "好友" },
            { PassportUpFriendTabEnum.army, "军队" },
        };
    }

    void init()
    {
        // Guards against binding the grids and the close listener more than once.
        if (isInit)
        {
            return;
        }
        isInit = true;

        // friendGrid is looked up under friendItems, while the other widgets are looked up
        // directly under this panel.
        Utils.setUiItemWithSameName(this, new string[]{
            "friendGrid"
        }, "friendItems");

        Utils.setUiItemWithSameName(this, new string[]{
            "tabGrid",
            "friendItems",
            "btnClose",
        });
        this.tabGrid.init(tabList, typeof(NewPassportV2UpFriendTabItem));
        this.friendGrid.init(friendList, typeof(NewPassportV2UpFriendItem));
        UIEventListener.Get(this.btnClose).onClick = delegate(GameObject go)
        {
            this.hide();
        };
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // The redraw below uses the friend data already in Model.friendVo at this moment.
        new BaseRqst(MSG.FriendList).send();
        new BaseRqst(MSG.ArmyUserOnlineList).send();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void selectTab(PassportUpFriendTabEnum passportUpFriendTabEnum)
    {
        // Clicking the current tab does nothing, so the list is not rebuilt.
        if (Proxy.newPassportV2Proxy.selectedFriendTab == passportUpFriendTabEnum)
        {
            return;
        }
        Proxy.newPassportV2Proxy.selectedFriendTab = passportUpFriendTabEnum;
        redraw();
    }

    public void redraw()
    {
        redrawTabGrid();
        redrawFriendGrid();
    }

    void redrawTabGrid()
    {
        this.tabList.Clear();

        foreach (var item in this.tabNames)
        {
            PassportUpFriendTabEnum passportUpFriendTabEnum = item.Key;
            string labName = item.Value;
            this.tabList.Add(new NewPassportV2UpFriendTabItemVo(labName, passportUpFriendTabEnum));
        }

        this.tabGrid.flushData();
    }

    void redrawFriendGrid()
    {
        this.friendList.Clear();

        List<CommonFriend> commonFriends = new List<CommonFriend>();
        // Any other tab value leaves the empty list created above, so the grid ends up empty.
        switch (Proxy.newPassportV2Proxy.selectedFriendTab)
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
            this.friendList.Add(new NewPassportV2UpFriendItemVo(commonFriends[i]));
        }

        this.friendGrid.flushData();
        // The scroll view returns to its start after each refill.
        this.friendItems.ResetPosition();
    }
}
