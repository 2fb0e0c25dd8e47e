/*
 * Holds the open tab name and two red-tip flags that are recomputed from the chat proxy on each
 * read. Each GetBlackList event rebuilds the banned-friend entries in the shared friend model and
 * redraws the friend panel of the friend tip view that belongs to the open module.
 */
using UnityEngine;

public class  FriendTipUIProxy<T> : UIProxy<T> where T:UIBaseView
{
    /// <summary>
    /// The open tab: "recentFriend", "friendMessage", "friendList", "addFriend", "addedFriend",
    /// "banFriend" or "relationship".
    /// </summary>
    public string selectedTabIndex;

    public bool friendMessageRebTip
    {
        get
        {
            return Proxy.chatProxy.hasNewChat();
        }
    }

    public bool FriendListRebTip
    {
        get
        {
            return Proxy.chatProxy.hasNewFriendChat();
        }
    }

    public FriendTipUIProxy():base()
    {
    }

    /**初始化
     */
    protected override void init()
    {
        base.init();
        Model.eventManager.addEventListener(BaseEvent.GetBlackList, new VelvitroEvent(onGetBlackList));
    }

    private void onGetBlackList(GameEventArgs e)
    {
        // The index scene draws into friendTip2View; any other open module draws into
        // friendTipView. Both branches rebuild the same model data.
        if (currentOpeningModule == Proxy.indexSceneProxy)
        {
            // A null or empty list still passes through updateBanFriendVos, which clears
            // friendInfos, so the redraw shows no entries; notFriendShow keeps its current state.
            if (Proxy.chatProxy.blackList == null || Proxy.chatProxy.blackList.Count == 0)
            {
                Model.friendVo.updateBanFriendVos(Proxy.chatProxy.blackList, false, true, true, true);
                View.friendTip2View.battlePrepareFriendPanel.redrawFriendList();
            }
            else
            {
                Model.friendVo.updateBanFriendVos(Proxy.chatProxy.blackList, false, true, true, true);
                View.friendTip2View.battlePrepareFriendPanel.redrawFriendList();
                // Only a non-empty black list hides the empty-state object.
                View.friendTip2View.battlePrepareFriendPanel.notFriendShow.SetActive(false);
            }
        }
        else
        {
            if (Proxy.chatProxy.blackList == null || Proxy.chatProxy.blackList.Count == 0)
            {
                Model.friendVo.updateBanFriendVos(Proxy.chatProxy.blackList, false, true, true, true);
                View.friendTipView.battlePrepareFriendPanel.redrawFriendList();
            }
            else
            {
                Model.friendVo.updateBanFriendVos(Proxy.chatProxy.blackList, false, true, true, true);
                View.friendTipView.battlePrepareFriendPanel.redrawFriendList();
                View.friendTipView.battlePrepareFriendPanel.notFriendShow.SetActive(false);
            }
        }
    }
}
