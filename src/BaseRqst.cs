/*
 * Builds a protocol Message from the stored type and request, stamps it with the app UID, and
 * hands it to NetManager.
 */
using protocol;

public class BaseRqst
{
	protected MSG msgType;
	protected Request request;

	public BaseRqst (MSG msgType)
	{
		this.msgType = msgType;
	}

	public void send ()
	{
		Message msg = new Message ();
		msg.type = msgType;
		msg.uid = AppDelegate.UID;
		msg.request = request;
		NetManager.Instance.trySendMessage (msg);
	}

	public static int cSeq = 0; //包序列号
}
