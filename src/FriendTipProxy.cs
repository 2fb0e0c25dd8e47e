using System.Collections.Generic;
using protocol;

/// <summary>
/// The friend side panel of every module but the lobby (the lobby has FriendTip2Proxy). It also
/// takes the friend lists the server sends and draws them in the panel of whichever of the two
/// views the open module uses, and keeps whether the team came from inviting friends.
/// </summary>
public class FriendTipProxy : FriendTipUIProxy<FriendTipView>
{
    public bool isShow;

    private bool battleWithFriend;

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.FriendList, onFriendList);
        MsgManager.Instance.addEventListener(MSG.RecentContactList, onRecentContactList);
        MsgManager.Instance.addEventListener(MSG.ChatPrivateRecentList, onChatPrivateRecentList);
        MsgManager.Instance.addEventListener(MSG.FriendAddList, onFriendAddList);
        MsgManager.Instance.addEventListener(MSG.FriendAddSearch, onFriendAddSearch);
        MsgManager.Instance.addEventListener(MSG.FriendApplyList, onFriendApplyList);
        MsgManager.Instance.addEventListener(MSG.FriendRelationList, onFriendRelationList);
        MsgManager.Instance.addEventListener(MSG.ArmyUserOnlineList, onArmyUserOnlineList);
    }

    public void setBattleWithFriend(bool battleWithFriend)
    {
        this.battleWithFriend = battleWithFriend;
    }

    public bool isBattleWithFriend()
    {
        return battleWithFriend;
    }

    /// <summary>
    /// Redraws the red tips of the tabs from the unread private messages.
    /// </summary>
    public void RemoveRedTip()
    {
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendMessageRebTip, null));
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendListRebTip, null));
    }

    private bool inLobby()
    {
        return currentOpeningModule == Proxy.indexSceneProxy;
    }

    private string currentTab()
    {
        return inLobby() ? Proxy.friendTip2Proxy.selectedTabIndex : selectedTabIndex;
    }

    private BattlePrepareFriendPanel currentPanel()
    {
        return inLobby() ? View.friendTip2View.battlePrepareFriendPanel : View.friendTipView.battlePrepareFriendPanel;
    }

    /// <summary>
    /// A list goes into the panel only while its tab is open, as another screen may have asked for
    /// it.
    /// </summary>
    private void showList(string tab, List<CommonFriend> list, bool hasMessage, bool isFriend, bool isAdd, bool isAdded, bool isRecontFriend)
    {
        if (currentTab() != tab)
        {
            return;
        }
        Model.friendVo.updateFriendVos(list, hasMessage, isFriend, isAdd, isAdded, isRecontFriend);
        BattlePrepareFriendPanel panel = currentPanel();
        if (tab == "addFriend" && panel.isSearchList)
        {
            panel.redrawFriendAdd();
        }
        else
        {
            panel.redrawFriendList();
        }
        if (Model.friendVo.friendInfos.Count > 0)
        {
            panel.notFriendShow.SetActive(false);
        }
    }

    private void onFriendList(GameEventArgs e)
    {
        List<CommonFriend> list = (e.data as Message).response.friendListResponse.list;
        Model.friendVo.JustForFriendsList = new List<CommonFriend>(list);
        showList("friendList", list, false, true, false, false, false);
    }

    private void onRecentContactList(GameEventArgs e)
    {
        showList("recentFriend", (e.data as Message).response.recentContactListResponse.list, false, false, false, false, true);
    }

    private void onChatPrivateRecentList(GameEventArgs e)
    {
        showList("friendMessage", (e.data as Message).response.chatPrivateRecentListResponse.list, true, false, false, false, true);
    }

    private void onFriendAddList(GameEventArgs e)
    {
        showList("addFriend", (e.data as Message).response.friendAddListResponse.list, false, false, true, false, false);
    }

    private void onFriendAddSearch(GameEventArgs e)
    {
        showList("addFriend", (e.data as Message).response.friendAddSearchResponse.list, false, false, true, false, false);
    }

    private void onFriendApplyList(GameEventArgs e)
    {
        showList("addedFriend", (e.data as Message).response.friendApplyListResponse.list, false, false, false, true, false);
    }

    private void onFriendRelationList(GameEventArgs e)
    {
        showList("relationship", (e.data as Message).response.friendRelationListResponse.list, false, true, false, false, false);
    }

    /// <summary>
    /// The army members online, for the friend panel's army list and the prepare screen's army
    /// panel.
    /// </summary>
    private void onArmyUserOnlineList(GameEventArgs e)
    {
        Model.friendVo.updateArmyVos((e.data as Message).response.armyUserOnlineListResponse.list, false, false, false, false);
        currentPanel().redrawArmyList();
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.battlePrepareArmyPanel.redrawFriendList();
        }
    }
}
