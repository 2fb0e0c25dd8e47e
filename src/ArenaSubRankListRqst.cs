/*
 * Copies the rank type, subType, the isShowMyNear flag and the startRank to endRank bounds into an
 * ArenaSubRankListRequest, attached to a new Request tagged MSG.ArenaSubRankList.
 */
using protocol;

public class ArenaSubRankListRqst : BaseRqst
{
    public ArenaSubRankListRqst(RANK_TYPE rankType, int subType, bool isShowMyNear, int startRank, int endRank) : base(MSG.ArenaSubRankList)
    {
        this.request = new Request();

        ArenaSubRankListRequest requestInfo = new ArenaSubRankListRequest();
		requestInfo.rankType = rankType;
		requestInfo.subType = subType;
		requestInfo.isShowMyNear = isShowMyNear;
		requestInfo.startRank = startRank;
		requestInfo.endRank = endRank;
		this.request.arenaSubRankListRequest = requestInfo;
    }

}
