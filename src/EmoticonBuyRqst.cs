/// <summary>
/// Sends an EmoticonId and an UnlockPos under EmoticonBuy, copied into an EmoticonBuyRequest on a
/// new protocol.Request.
/// </summary>
public class EmoticonBuyRqst : BaseRqst
{
	public EmoticonBuyRqst(int EmoticonId, int UnlockPos) : base(protocol.MSG.EmoticonBuy)
	{
		request = new protocol.Request();
		protocol.EmoticonBuyRequest emoticonBuyRequest = new protocol.EmoticonBuyRequest();
		emoticonBuyRequest.EmoticonId = EmoticonId;
		emoticonBuyRequest.UnlockPos = UnlockPos;
		request.emoticonBuyRequest = emoticonBuyRequest;
	}
}
