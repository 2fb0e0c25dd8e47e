/// <summary>
/// Sends one id under ChatBoxBuy, wrapped in a new protocol.Request.
/// </summary>
public class ChatBoxBuyRqst : BaseRqst
{
	public ChatBoxBuyRqst(int id) : base(protocol.MSG.ChatBoxBuy)
	{
		request = new protocol.Request();
		protocol.ChatBoxBuyRequest chatBoxBuyRequest = new protocol.ChatBoxBuyRequest();
		chatBoxBuyRequest.id = id;
		request.chatBoxBuyRequest = chatBoxBuyRequest;
	}
}
