/// <summary>
/// Requests part of the competition rank list between startRank and endRank, both passed unchanged
/// in a CompetitionRankListRequest on a new protocol.Request.
/// </summary>
public class CompetitionRankListRqst : BaseRqst
{
	public CompetitionRankListRqst(int startRank, int endRank) : base(protocol.MSG.CompetitionRankList)
	{
		request = new protocol.Request();
		protocol.CompetitionRankListRequest competitionRankListRequest = new protocol.CompetitionRankListRequest();
		competitionRankListRequest.startRank = startRank;
		competitionRankListRequest.endRank = endRank;
		request.competitionRankListRequest = competitionRankListRequest;
	}
}
