/// <summary>
/// Carries the same single FEATURE_TIME_KEY payload as the data info request, sent under
/// EventNoticeLog on a new protocol.Request.
/// </summary>
public class EventNoticeLogRqst : BaseRqst
{
	public EventNoticeLogRqst(protocol.FEATURE_TIME_KEY featureTimeKey) : base(protocol.MSG.EventNoticeLog)
	{
		request = new protocol.Request();
		protocol.EventNoticeLogRequest eventNoticeLogRequest = new protocol.EventNoticeLogRequest();
		eventNoticeLogRequest.featureTimeKey = featureTimeKey;
		request.eventNoticeLogRequest = eventNoticeLogRequest;
	}
}
