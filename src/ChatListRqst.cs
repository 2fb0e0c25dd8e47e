/// <summary>
/// Asks for chat entries of one chat type, with a privateUid and start and end bounds copied
/// unchanged into a ChatListRequest on a new protocol.Request.
/// </summary>
public class ChatListRqst : BaseRqst
{
	public ChatListRqst(protocol.CHAT_Type chatType, string privateUid, int start, int end) : base(protocol.MSG.ChatList)
	{
		request = new protocol.Request();
		protocol.ChatListRequest chatListRequest = new protocol.ChatListRequest();
		chatListRequest.chatType = chatType;
		chatListRequest.privateUid = privateUid;
		chatListRequest.start = start;
		chatListRequest.end = end;
		request.chatListRequest = chatListRequest;
	}
}
