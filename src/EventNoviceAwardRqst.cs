/// <summary>
/// Sends an eventNoviceId with a selectedGiftId, both copied unchanged into an
/// EventNoviceAwardRequest on a new protocol.Request.
/// </summary>
public class EventNoviceAwardRqst : BaseRqst
{
	public EventNoviceAwardRqst(int eventNoviceId, int selectedGiftId) : base(protocol.MSG.EventNoviceAward)
	{
		request = new protocol.Request();
		protocol.EventNoviceAwardRequest eventNoviceAwardRequest = new protocol.EventNoviceAwardRequest();
		eventNoviceAwardRequest.eventNoviceId = eventNoviceId;
		eventNoviceAwardRequest.selectedGiftId = selectedGiftId;
		request.eventNoviceAwardRequest = eventNoviceAwardRequest;
	}
}
