/// <summary>
/// Places a bet: the match id, the chooseUser string and a money index are copied into a
/// CompetitionBetRequest on a new protocol.Request.
/// </summary>
public class CompetitionBetRqst : BaseRqst
{
	public CompetitionBetRqst(int matchId, string chooseUser, int moneyIndex) : base(protocol.MSG.CompetitionBet)
	{
		request = new protocol.Request();
		protocol.CompetitionBetRequest competitionBetRequest = new protocol.CompetitionBetRequest();
		competitionBetRequest.matchId = matchId;
		competitionBetRequest.chooseUser = chooseUser;
		competitionBetRequest.moneyIndex = moneyIndex;
		request.competitionBetRequest = competitionBetRequest;
	}
}
