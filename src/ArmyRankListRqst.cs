/*
 * Copies rankSubType and the startRank to endRank bounds into an ArmyRankListRequest, attached to
 * a new Request tagged MSG.ArmyRankList.
 */
using protocol;

public class ArmyRankListRqst : BaseRqst
{
    public ArmyRankListRqst(int rankSubType, int startRank, int endRank) : base(MSG.ArmyRankList)
    {
        this.request = new Request();

        ArmyRankListRequest requestInfo = new ArmyRankListRequest();
		requestInfo.rankSubType = rankSubType;
		requestInfo.startRank = startRank;
		requestInfo.endRank = endRank;
		this.request.armyRankListRequest = requestInfo;
    }

}
