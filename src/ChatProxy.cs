using System.Collections.Generic;
using protocol;

/// <summary>
/// Chat state shared by the lobby, team, battle and private chat: the messages of each channel
/// (newest first), the private talks by partner, the recent private partners, the players with
/// unread private messages and the block list. Server chat goes out again as BaseEvent.ChatAsyn
/// (data: the ChatAsynResponse) and BaseEvent.ChatList (data: the CHAT_Type that arrived).
/// </summary>
public class ChatProxy : UIProxy<ChatView>
{
    /// <summary>
    /// Messages kept per channel; older ones are dropped.
    /// </summary>
    public const int maxChatNum = 50;

    public List<CommonFriend> blackList = new List<CommonFriend>();

    /// <summary>
    /// Uids of the players whose private messages are unread.
    /// </summary>
    public List<string> newChatList = new List<string>();

    public List<CommonFriend> privateRecentList = new List<CommonFriend>();

    /// <summary>
    /// The player the private chat and the chat tip menu act on.
    /// </summary>
    public string selectedUid;

    public ChatInfo selectedChatInfo;

    private Dictionary<CHAT_Type, List<ChatInfo>> chatInfoDic = new Dictionary<CHAT_Type, List<ChatInfo>>();
    private Dictionary<string, List<ChatInfo>> privateChatDic = new Dictionary<string, List<ChatInfo>>();
    private Dictionary<string, CommonFriend> blackingUsers = new Dictionary<string, CommonFriend>();

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.ChatList, onChatList);
        MsgManager.Instance.addEventListener(MSG.ChatAsyn, onChatAsyn);
        MsgManager.Instance.addEventListener(MSG.ChatPrivateRecentList, onChatPrivateRecentList);
        MsgManager.Instance.addEventListener(MSG.ChatBlackListAdd, onChatBlackListAdd);
        MsgManager.Instance.addEventListener(MSG.ChatBlackListRemove, onChatBlackListRemove);
        MsgManager.Instance.addEventListener(MSG.EmoticonBuy, onEmoticonBuy);
    }

    private void onLogin(GameEventArgs e)
    {
        LoginResponse response = (e.data as Message).response.loginResponse;
        blackList = new List<CommonFriend>(response.chatBlackList);
    }

    /// <summary>
    /// The reply carries no channel, so the channel (and the partner of a private list) is taken
    /// from the request that was sent.
    /// </summary>
    private void onChatList(GameEventArgs e)
    {
        ChatListResponse response = (e.data as Message).response.chatListResponse;
        ChatListRequest request = NetManager.Instance.getRqstMessage(MSG.ChatList).request.chatListRequest;
        List<ChatInfo> list = new List<ChatInfo>(response.list);
        if (request.chatType == CHAT_Type.PRIVATE)
        {
            privateChatDic[request.privateUid ?? string.Empty] = list;
            if (view != null && view.gameObject.activeInHierarchy && request.privateUid == selectedUid)
            {
                view.redrawInfoGrid();
            }
        }
        else
        {
            chatInfoDic[request.chatType] = list;
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ChatList, request.chatType));
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse response = (e.data as Message).response.chatAsynResponse;
        addChatInfo(response);
        if (response.chatType == CHAT_Type.PRIVATE && !response.chatInfo.uid.Equals(Model.userVo.uid))
        {
            onPrivateChat(response.chatInfo);
        }
        else if (response.chatType == CHAT_Type.PRIVATE && view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawInfoGrid();
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ChatAsyn, response));
    }

    /// <summary>
    /// A private message from another player puts the sender first among the recent partners; it
    /// stays unread, with the friend tabs' red tips raised, unless its talk is open.
    /// </summary>
    private void onPrivateChat(ChatInfo chatInfo)
    {
        adjustPrivateRecent(toFriend(chatInfo));
        if (view != null && view.gameObject.activeInHierarchy && chatInfo.uid == selectedUid)
        {
            view.redraw();
            return;
        }
        if (!newChatList.Contains(chatInfo.uid))
        {
            newChatList.Add(chatInfo.uid);
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendMessageRebTip, null));
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendListRebTip, null));
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawUser();
        }
    }

    private void onChatPrivateRecentList(GameEventArgs e)
    {
        privateRecentList = new List<CommonFriend>((e.data as Message).response.chatPrivateRecentListResponse.list);
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawUser();
        }
    }

    private void onChatBlackListAdd(GameEventArgs e)
    {
        string uid = NetManager.Instance.getRqstMessage(MSG.ChatBlackListAdd).request.chatBlackListAddRequest.blackUid;
        CommonFriend user;
        if (!blackingUsers.TryGetValue(uid, out user))
        {
            user = findUser(uid);
        }
        blackingUsers.Remove(uid);
        if (!isBlack(uid))
        {
            blackList.Add(user);
        }
        Proxy.textTipProxy.addText("屏蔽成功");
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.AddBlack, uid));
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }

    private void onChatBlackListRemove(GameEventArgs e)
    {
        string uid = NetManager.Instance.getRqstMessage(MSG.ChatBlackListRemove).request.chatBlackListRemoveRequest.blackUid;
        blackList.RemoveAll((CommonFriend x) => x != null && x.uid == uid);
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.RemoveBlack, uid));
    }

    private void onEmoticonBuy(GameEventArgs e)
    {
        EmoticonBuyResponse response = (e.data as Message).response.emoticonBuyResponse;
        Model.userVo.update(response.commonUpdate);
        IndexSceneView indexSceneView = Proxy.indexSceneProxy.view;
        if (indexSceneView != null && indexSceneView.indexSceneEmojiChatPanel.gameObject.activeInHierarchy)
        {
            indexSceneView.indexSceneEmojiChatPanel.show();
        }
    }

    private void addChatInfo(ChatAsynResponse response)
    {
        List<ChatInfo> list = getList(response.chatType, privateKey(response.chatInfo));
        list.Insert(0, response.chatInfo);
        if (list.Count > maxChatNum)
        {
            list.RemoveRange(maxChatNum, list.Count - maxChatNum);
        }
    }

    /// <summary>
    /// A private message belongs to the talk with its sender, or, for the player's own message,
    /// with the partner selected when it was sent.
    /// </summary>
    private string privateKey(ChatInfo chatInfo)
    {
        return chatInfo.uid != null && !chatInfo.uid.Equals(Model.userVo.uid) ? chatInfo.uid : selectedUid;
    }

    private List<ChatInfo> getList(CHAT_Type chatType, string uid)
    {
        List<ChatInfo> list;
        if (chatType == CHAT_Type.PRIVATE)
        {
            if (!privateChatDic.TryGetValue(uid ?? string.Empty, out list))
            {
                list = new List<ChatInfo>();
                privateChatDic[uid ?? string.Empty] = list;
            }
        }
        else if (!chatInfoDic.TryGetValue(chatType, out list))
        {
            list = new List<ChatInfo>();
            chatInfoDic[chatType] = list;
        }
        return list;
    }

    /// <summary>
    /// The messages of a channel, newest first, without those of blocked players; the private
    /// channel gives the talk with the selected player. Null until the channel has been fetched
    /// or written to.
    /// </summary>
    public List<ChatInfo> getChatInfoList(CHAT_Type chatType)
    {
        List<ChatInfo> list;
        bool found = chatType == CHAT_Type.PRIVATE
            ? privateChatDic.TryGetValue(selectedUid ?? string.Empty, out list)
            : chatInfoDic.TryGetValue(chatType, out list);
        if (!found)
        {
            return null;
        }
        return list.FindAll((ChatInfo x) => x == null || !isBlack(x.uid));
    }

    /// <summary>
    /// Forgets a channel, so it is fetched again when next shown.
    /// </summary>
    public void clearChatList(CHAT_Type chatType)
    {
        if (chatType == CHAT_Type.PRIVATE)
        {
            privateChatDic.Remove(selectedUid ?? string.Empty);
        }
        else
        {
            chatInfoDic.Remove(chatType);
        }
    }

    public void rqstChatList(CHAT_Type chatType)
    {
        new ChatListRqst(chatType, chatType == CHAT_Type.PRIVATE ? selectedUid : string.Empty, 0, maxChatNum).send();
    }

    /// <summary>
    /// A message made on this side (such as a welcome line) goes into the channel like one from
    /// the server.
    /// </summary>
    public void onOtherChatAsyn(CHAT_Type chatType, ChatInfo chatInfo)
    {
        ChatAsynResponse response = new ChatAsynResponse();
        response.chatType = chatType;
        response.chatInfo = chatInfo;
        addChatInfo(response);
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ChatAsyn, response));
    }

    public void addBlack(string uid)
    {
        addBlack(findUser(uid));
    }

    public void addBlack(ChatInfo chatInfo)
    {
        addBlack(toFriend(chatInfo));
    }

    private void addBlack(CommonFriend user)
    {
        if (user == null || string.IsNullOrEmpty(user.uid) || isBlack(user.uid))
        {
            return;
        }
        blackingUsers[user.uid] = user;
        new ChatBlackListAddRqst(user.uid).send();
    }

    public void removeBlack(string uid)
    {
        new ChatBlackListRemoveRqst(uid).send();
    }

    public bool isBlack(string uid)
    {
        return blackList != null && blackList.Exists((CommonFriend x) => x != null && x.uid == uid);
    }

    public bool isBlack(ChatInfo chatInfo)
    {
        return chatInfo != null && isBlack(chatInfo.uid);
    }

    /// <summary>
    /// Puts the player first among the recent private partners.
    /// </summary>
    public void adjustPrivateRecent(CommonFriend commonFriend)
    {
        if (commonFriend == null)
        {
            return;
        }
        privateRecentList.RemoveAll((CommonFriend x) => x != null && x.uid == commonFriend.uid);
        privateRecentList.Insert(0, commonFriend);
    }

    public CommonFriend getSelectChatUser()
    {
        return privateRecentList.Find((CommonFriend x) => x != null && x.uid == selectedUid);
    }

    /// <summary>
    /// Opens the private chat with the selected player of a lobby channel.
    /// </summary>
    public void startPrivateChat(CHAT_Type chatType)
    {
        ChatInfo chatInfo = selectedChatInfo;
        List<ChatInfo> list = getChatInfoList(chatType);
        if (list != null && (chatInfo == null || chatInfo.uid != selectedUid))
        {
            chatInfo = list.Find((ChatInfo x) => x != null && x.uid == selectedUid);
        }
        adjustPrivateRecent(chatInfo != null ? toFriend(chatInfo) : findUser(selectedUid));
        show();
    }

    /// <summary>
    /// Whether an emoticon set may be used: the free gift set, a set bought (held as an EMOTICON
    /// item) or one opened by the player's VIP level.
    /// </summary>
    public bool isEmojiHadOpen(int id)
    {
        if (id == (int)EMOTICON_UNLOCK_ID.EMOTICON_GIFT_TYPE || Model.userVo.getItemValue(ITEM_TYPE.EMOTICON, id) > 0)
        {
            return true;
        }
        EmoticonManagementBaseVo vo;
        return BaseData.EmoticonManagementBaseMap.TryGetValue(id, out vo)
            && vo.UnlockType1 == (int)BASE_VALUE_TYPE.VIP
            && Model.userVo.commonUser.vipLevel >= vo.UnlockCount1;
    }

    /// <summary>
    /// Whether a private message is unread; the player's own uid alone does not count.
    /// </summary>
    public bool hasNewChat()
    {
        return newChatList.Exists((string uid) => uid != Model.userVo.uid);
    }

    /// <summary>
    /// Whether a friend's private message is unread.
    /// </summary>
    public bool hasNewFriendChat()
    {
        return newChatList.Exists((string uid) => Model.friendVo.JustForFriendsList.Find((CommonFriend x) => x.uid == uid) != null);
    }

    private CommonFriend findUser(string uid)
    {
        CommonFriend user = privateRecentList.Find((CommonFriend x) => x != null && x.uid == uid);
        if (user == null && Model.friendVo.friendList != null)
        {
            user = Model.friendVo.friendList.Find((CommonFriend x) => x != null && x.uid == uid);
        }
        if (user == null)
        {
            user = Model.friendVo.JustForArmyList.Find((CommonFriend x) => x != null && x.uid == uid);
        }
        if (user == null && selectedChatInfo != null && selectedChatInfo.uid == uid)
        {
            user = toFriend(selectedChatInfo);
        }
        if (user == null)
        {
            user = new CommonFriend();
            user.uid = uid;
        }
        return user;
    }

    private CommonFriend toFriend(ChatInfo chatInfo)
    {
        if (chatInfo == null)
        {
            return null;
        }
        CommonFriend user = new CommonFriend();
        user.uid = chatInfo.uid;
        user.name = chatInfo.name;
        user.headImage = chatInfo.headImage;
        user.headBoxId = chatInfo.headBoxId;
        user.vipLevel = chatInfo.vipLevel;
        user.maxRankId = chatInfo.maxRankId;
        user.blueVipType = chatInfo.blueVipType;
        user.blueVipLevel = chatInfo.blueVipLevel;
        user.isBlueYearVip = chatInfo.isBlueYearVip;
        return user;
    }
}
