/// <summary>
/// Sends chat text of a given type. Optional arguments let callers omit the private uid, the horn
/// type (NORMAL by default), the send-to-all flag (false) and the team apply object (null), and all
/// of them are copied as given.
/// </summary>
public class ChatSendRqst : BaseRqst
{
	public ChatSendRqst(protocol.CHAT_Type chatType, string text, string privateUid = "", protocol.HORN_Type hornType = protocol.HORN_Type.NORMAL, bool isSendToAll = false, protocol.ChatTeamApply teamApply = null) : base(protocol.MSG.ChatSend)
	{
		request = new protocol.Request();
		protocol.ChatSendRequest chatSendRequest = new protocol.ChatSendRequest();
		chatSendRequest.chatType = chatType;
		chatSendRequest.text = text;
		chatSendRequest.privateUid = privateUid;
		chatSendRequest.hornType = hornType;
		chatSendRequest.isSendToAll = isSendToAll;
		chatSendRequest.teamApply = teamApply;
		request.chatSendRequest = chatSendRequest;
	}
}
