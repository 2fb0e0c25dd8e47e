/// <summary>
/// The friend side panel of the lobby; its tab and red tips come with FriendTipUIProxy, the lists it
/// shows are drawn by FriendTipProxy.
/// </summary>
public class FriendTip2Proxy : FriendTipUIProxy<FriendTip2View>
{
    public void RemoveRedTip()
    {
        Proxy.friendTipProxy.RemoveRedTip();
    }
}
