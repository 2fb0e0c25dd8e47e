/// <summary>
/// Sends the clientVersion string under GotoCompetitionFinal as a GotoCompetitionFinalRequest
/// attached to a new protocol.Request, with no check on the string.
/// </summary>
public class GotoCompetitionFinalRqst : BaseRqst
{
	public GotoCompetitionFinalRqst(string clientVersion) : base(protocol.MSG.GotoCompetitionFinal)
	{
		request = new protocol.Request();
		protocol.GotoCompetitionFinalRequest gotoCompetitionFinalRequest = new protocol.GotoCompetitionFinalRequest();
		gotoCompetitionFinalRequest.clientVersion = clientVersion;
		request.gotoCompetitionFinalRequest = gotoCompetitionFinalRequest;
	}
}
