using protocol;

/// <summary>
/// One partner in the private chat's list: the player card, whether the talk is the one open and
/// whether a message from the partner is unread.
/// </summary>
public class ChatUserItemVo : BaseUserItemVo
{
    public string uid;
    public bool selected;
    public bool red;

    public ChatUserItemVo(CommonFriend commonFriend)
        : base(commonFriend)
    {
        uid = commonFriend.uid;
        selected = uid == Proxy.chatProxy.selectedUid;
        red = Proxy.chatProxy.newChatList.Contains(uid);
    }
}
