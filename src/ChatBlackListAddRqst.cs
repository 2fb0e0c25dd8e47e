/// <summary>
/// Wraps one blackUid in a ChatBlackListAddRequest on a new protocol.Request, sent under
/// ChatBlackListAdd.
/// </summary>
public class ChatBlackListAddRqst : BaseRqst
{
	public ChatBlackListAddRqst(string blackUid) : base(protocol.MSG.ChatBlackListAdd)
	{
		request = new protocol.Request();
		protocol.ChatBlackListAddRequest chatBlackListAddRequest = new protocol.ChatBlackListAddRequest();
		chatBlackListAddRequest.blackUid = blackUid;
		request.chatBlackListAddRequest = chatBlackListAddRequest;
	}
}
