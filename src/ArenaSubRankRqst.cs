/*
 * Wraps one RANK_TYPE in an ArenaSubRankRequest on a new Request tagged MSG.ArenaSubRank.
 */
using protocol;

public class ArenaSubRankRqst : BaseRqst
{
    public ArenaSubRankRqst(RANK_TYPE rankType) : base(MSG.ArenaSubRank)
    {
        this.request = new Request();

        ArenaSubRankRequest requestInfo = new ArenaSubRankRequest();
		requestInfo.rankType = rankType;
		this.request.arenaSubRankRequest = requestInfo;
    }

}
