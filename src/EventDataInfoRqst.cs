/// <summary>
/// Asks for event data keyed by one FEATURE_TIME_KEY value, wrapped in an EventDataInfoRequest on a
/// new protocol.Request.
/// </summary>
public class EventDataInfoRqst : BaseRqst
{
	public EventDataInfoRqst(protocol.FEATURE_TIME_KEY featureTimeKey) : base(protocol.MSG.EventDataInfo)
	{
		request = new protocol.Request();
		protocol.EventDataInfoRequest eventDataInfoRequest = new protocol.EventDataInfoRequest();
		eventDataInfoRequest.featureTimeKey = featureTimeKey;
		request.eventDataInfoRequest = eventDataInfoRequest;
	}
}
