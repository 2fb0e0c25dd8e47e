/// <summary>
/// Draws for the event named by a FEATURE_TIME_KEY. The multi, pos and dropType arguments are
/// optional, default to false, 0 and 0, and are all copied into an EventDrawRequest.
/// </summary>
public class EventDrawRqst : BaseRqst
{
	public EventDrawRqst(protocol.FEATURE_TIME_KEY featureTimeKey, bool multi = false, int pos = 0, int dropType = 0) : base(protocol.MSG.EventDraw)
	{
		request = new protocol.Request();
		protocol.EventDrawRequest eventDrawRequest = new protocol.EventDrawRequest();
		eventDrawRequest.featureTimeKey = featureTimeKey;
		eventDrawRequest.multi = multi;
		eventDrawRequest.pos = pos;
		eventDrawRequest.dropType = dropType;
		request.eventDrawRequest = eventDrawRequest;
	}
}
