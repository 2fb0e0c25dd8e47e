/*
 * Left side of battle preparation, with a tab row above either an army member list or a revenge
 * army list. show picks the mode from the proxy's isRevenge flag. Revenge mode starts on the
 * revenge tab and hides the difficulty picker; otherwise the tab state is none and the picker is
 * shown. The chosen tab lives in Proxy.battlePrepareProxy.battlePrepareArmyEnum, which redraw, the
 * tab vos and selectTab all read. Each list is rebuilt from proxy or model data into the list its
 * grid was bound to in init.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattlePrepareArmyPanel : MonoBehaviour
{
    public FriendUserItem myUserItem;
    public BattlePrepareArmySelectedPanel battlePrepareArmySelectPanel;
    public UIScrollView friendItems;
    public UIScrollView armyItems;
    public DataGroup friendGrid;
    public DataGroup armyGrid;
    public DataGroup tabGrid;

    private bool isInit;
    /// <summary>
    /// These lists are bound to the grids in init and refilled in place on each redraw.
    /// </summary>
    public List<BattlePrepareArmyTabItemVo> tabList =  new List<BattlePrepareArmyTabItemVo>();
    public List<BattlePrepareFriendItemVo> friendList = new List<BattlePrepareFriendItemVo>();
    public List<BattlePrepareArmyItemVo> armyList = new List<BattlePrepareArmyItemVo>();

    private bool showFriend;

    public BattlePrepareArmyPanel()
    {
    }

    private void init()
    {
        // Guard so that Awake and show can both call init while binding and grid setup run once.
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[]{
            "battlePrepareArmySelectPanel",
        }, string.Empty);

        Utils.addUIItemComponent(this, new string[]{
            "myUserItem",
        }, "myUser");

        Utils.setUiItemWithSameName(this, new string[]{
            "friendItems",
            "armyItems",
        }, "battlePrepareFriendPanel");

        Utils.setUiItemWithSameName(this, new string[]{
            "friendGrid",
        }, "battlePrepareFriendPanel/friendItems");

        Utils.setUiItemWithSameName(this, new string[]{
            "armyGrid",
        }, "battlePrepareFriendPanel/armyItems");

        Utils.setUiItemWithSameName(this, new string[]{
            "tabGrid",
        }, "battlePrepareFriendPanel/tab");

        // The grids keep these list instances, so the lists are only cleared and refilled, never
        // replaced.
        friendGrid.init(friendList, typeof(BattlePrepareFriendItem));
        armyGrid.init(armyList, typeof(BattlePrepareArmyItem));
        tabGrid.init(tabList, typeof(BattlePrepareArmyTabItem));
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Refreshes the player's own entry with a new FriendUserItemVo each time the panel opens.
        myUserItem.updateData(new FriendUserItemVo());
        // The tab state must be set before redraw, because redraw chooses the visible list from
        // it.
        setTheShowType();
        redraw();
    }
    private void setTheShowType()
    {
        if (Proxy.battlePrepareProxy.isRevenge)
        {
            Proxy.battlePrepareProxy.battlePrepareArmyEnum = BattlePrepareArmyEnum.army;
            battlePrepareArmySelectPanel.hide();
        }
        else
        {
            Proxy.battlePrepareProxy.battlePrepareArmyEnum = BattlePrepareArmyEnum.none;
            battlePrepareArmySelectPanel.show();
        }
    }
    public void redraw()
    {
        // Both lists start hidden, and exactly one of them is shown below.
        armyItems.gameObject.SetActive(false);
        friendItems.gameObject.SetActive(false);
        redrawTabList();
        // none is the non-revenge state, and it shows members just as the member tab does.
        if ((Proxy.battlePrepareProxy.battlePrepareArmyEnum == BattlePrepareArmyEnum.armyMenber) || (Proxy.battlePrepareProxy.battlePrepareArmyEnum == BattlePrepareArmyEnum.none))
        {
            //军队成员
            friendItems.gameObject.SetActive(true);
            redrawFriendList();
        }
        else
        {
            //复仇列表
            armyItems.gameObject.SetActive(true);
            redrawArmyList();
        }
    }
    public void redrawTabList()
    {
        tabList.Clear();
        // Revenge mode gets two tabs, otherwise only the member tab. Each tab vo marks itself
        // selected when it matches the current state.
        if (Proxy.battlePrepareProxy.isRevenge)
        {
            tabList.Add(new BattlePrepareArmyTabItemVo("复仇" , BattlePrepareArmyEnum.army));
            tabList.Add(new BattlePrepareArmyTabItemVo("军队成员", BattlePrepareArmyEnum.armyMenber));
        }
        else
        {
            tabList.Add(new BattlePrepareArmyTabItemVo("军队成员", BattlePrepareArmyEnum.armyMenber));
        }
        tabGrid.flushData();
    }
    public void redrawArmyList()
    {
        armyList.Clear();
        for (int i = 0; i < Proxy.battlePrepareProxy.commonArmyRevengeLists.Count; i++)
        {
            armyList.Add(new BattlePrepareArmyItemVo(Proxy.battlePrepareProxy.commonArmyRevengeLists[i]));
        }
        armyGrid.flushData();
        // ResetPosition scrolls back to the start after a full rebuild.
        armyItems.ResetPosition();
    }

    /// <summary>
    /// Same rebuild as redrawArmyList but without ResetPosition, so changing the selection keeps
    /// the scroll position.
    /// </summary>
    public void redrawArmyListBySelectde()
    {
        armyList.Clear();
        for (int i = 0; i < Proxy.battlePrepareProxy.commonArmyRevengeLists.Count; i++)
        {
            armyList.Add(new BattlePrepareArmyItemVo(Proxy.battlePrepareProxy.commonArmyRevengeLists[i]));
        }
        armyGrid.flushData();
    }
    public void redrawFriendList()
    {
        // Skipped while the panel is inactive. show activates the panel before calling redraw, so
        // the list is built on opening.
        if (gameObject.activeInHierarchy == false)
        {
            return;
        }
        friendList.Clear();
        // Each army member info becomes a friend item vo, with its second argument set to true.
        for (int i = 0; i < Model.friendVo.armyInfos.Count; i++)
        {
            friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.armyInfos[i], true));
        }
        friendGrid.flushData();
        friendItems.ResetPosition();
    }

    public void hide()
    {
        gameObject.SetActive(false);
        if (myUserItem != null)
        {
            myUserItem.gameObject.SetActive(false);
        }
    }

    public void selectTab(BattlePrepareArmyEnum voBattlePrepareArmyEnum)
    {
        // No switching happens in the none state, so the single member tab in non-revenge mode
        // ignores clicks. Clicking the current tab also does nothing.
        if ((Proxy.battlePrepareProxy.battlePrepareArmyEnum ==BattlePrepareArmyEnum.none)||(voBattlePrepareArmyEnum == Proxy.battlePrepareProxy.battlePrepareArmyEnum))
        {
            return;
        }
        Proxy.battlePrepareProxy.battlePrepareArmyEnum = voBattlePrepareArmyEnum;
        // The revenge tab requests the revenge list. Any other tab sets the friend tip tab to
        // friendList and requests the online army users.
        switch (voBattlePrepareArmyEnum)
        {
            case BattlePrepareArmyEnum.army:
                new global::BaseRqst(protocol.MSG.ArmyRevengeList).send();
                break;
            default:
                Proxy.friendTipProxy.selectedTabIndex = "friendList";
                new BaseRqst(protocol.MSG.ArmyUserOnlineList).send();
                break;
        }
        // Redraws at once with the data already held; this method only sends the request.
        redraw();
    }

    public void selectArmyId(int voArmyId)
    {
        // The same id again is ignored, which avoids a rebuild.
        if (Proxy.battlePrepareProxy.selectedArmyId == voArmyId)
        {
            return;
        }
        // Must be stored before the rebuild, because each new vo reads selectedArmyId when it is
        // constructed.
        Proxy.battlePrepareProxy.selectedArmyId = voArmyId;
        redrawArmyListBySelectde();
    }
}
