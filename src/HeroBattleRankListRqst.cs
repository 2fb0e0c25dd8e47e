/// <summary>
/// Requests ranks between startRank and endRank for the hero battle given by id, with all three
/// ints copied unchanged into a HeroBattleRankListRequest on a new protocol.Request.
/// </summary>
public class HeroBattleRankListRqst : BaseRqst
{
	public HeroBattleRankListRqst(int id, int startRank, int endRank) : base(protocol.MSG.HeroBattleRankList)
	{
		request = new protocol.Request();
		protocol.HeroBattleRankListRequest heroBattleRankListRequest = new protocol.HeroBattleRankListRequest();
		heroBattleRankListRequest.id = id;
		heroBattleRankListRequest.startRank = startRank;
		heroBattleRankListRequest.endRank = endRank;
		request.heroBattleRankListRequest = heroBattleRankListRequest;
	}
}
