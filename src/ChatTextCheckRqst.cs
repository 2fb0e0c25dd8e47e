/// <summary>
/// Submits one text string under ChatTextCheck as a ChatTextCheckRequest on a new protocol.Request.
/// </summary>
public class ChatTextCheckRqst : BaseRqst
{
	public ChatTextCheckRqst(string text) : base(protocol.MSG.ChatTextCheck)
	{
		request = new protocol.Request();
		protocol.ChatTextCheckRequest chatTextCheckRequest = new protocol.ChatTextCheckRequest();
		chatTextCheckRequest.text = text;
		request.chatTextCheckRequest = chatTextCheckRequest;
	}
}
