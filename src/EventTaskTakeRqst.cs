/// <summary>
/// Sends an event key and a task id under EventTaskTake. SelectGiftId is optional, defaults to 0
/// and is always copied, so callers that pass no gift choice send 0.
/// </summary>
public class EventTaskTakeRqst : BaseRqst
{
	public EventTaskTakeRqst(protocol.FEATURE_TIME_KEY featureTimeKey, int taskId, int SelectGiftId = 0) : base(protocol.MSG.EventTaskTake)
	{
		request = new protocol.Request();
		protocol.EventTaskTakeRequest eventTaskTakeRequest = new protocol.EventTaskTakeRequest();
		eventTaskTakeRequest.featureTimeKey = featureTimeKey;
		eventTaskTakeRequest.taskId = taskId;
		eventTaskTakeRequest.SelectGiftId = SelectGiftId;
		request.eventTaskTakeRequest = eventTaskTakeRequest;
	}
}
