/// <summary>
/// Sends one id under ChatBoxIdSet; only the message and request types differ from the buy request.
/// </summary>
public class ChatBoxIdSetRqst : BaseRqst
{
	public ChatBoxIdSetRqst(int id) : base(protocol.MSG.ChatBoxIdSet)
	{
		request = new protocol.Request();
		protocol.ChatBoxIdSetRequest chatBoxIdSetRequest = new protocol.ChatBoxIdSetRequest();
		chatBoxIdSetRequest.id = id;
		request.chatBoxIdSetRequest = chatBoxIdSetRequest;
	}
}
