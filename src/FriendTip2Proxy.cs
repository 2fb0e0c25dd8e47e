/// <summary>
/// The friend side panel of the lobby. Its tab and red tips work as FriendTipProxy's; the lists it
/// shows are drawn by FriendTipProxy.
/// </summary>
public class FriendTip2Proxy : FriendTipUIProxy<FriendTip2View>
{
    /// <summary>
    /// The open tab, as FriendTipProxy.selectedTabIndex.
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

    public void RemoveRedTip()
    {
        Proxy.friendTipProxy.RemoveRedTip();
    }
}
