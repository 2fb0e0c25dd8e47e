/// <summary>
/// Asks for bet information for one round number, wrapped as a CompetitionBetInfoRequest inside a
/// new protocol.Request.
/// </summary>
public class CompetitionBetInfoRqst : BaseRqst
{
	public CompetitionBetInfoRqst(int round) : base(protocol.MSG.CompetitionBetInfo)
	{
		request = new protocol.Request();
		protocol.CompetitionBetInfoRequest competitionBetInfoRequest = new protocol.CompetitionBetInfoRequest();
		competitionBetInfoRequest.round = round;
		request.competitionBetInfoRequest = competitionBetInfoRequest;
	}
}
