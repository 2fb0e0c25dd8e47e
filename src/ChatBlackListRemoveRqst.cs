/// <summary>
/// Mirrors the add request: the same single blackUid field, sent under ChatBlackListRemove in its
/// own request type on a new protocol.Request.
/// </summary>
public class ChatBlackListRemoveRqst : BaseRqst
{
	public ChatBlackListRemoveRqst(string blackUid) : base(protocol.MSG.ChatBlackListRemove)
	{
		request = new protocol.Request();
		protocol.ChatBlackListRemoveRequest chatBlackListRemoveRequest = new protocol.ChatBlackListRemoveRequest();
		chatBlackListRemoveRequest.blackUid = blackUid;
		request.chatBlackListRemoveRequest = chatBlackListRemoveRequest;
	}
}
