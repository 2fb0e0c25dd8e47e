/*
 * Builds a rank query: rankType and rankSubType pick the list, startRank to endRank the slice, and
 * isWeek the period, all copied unchecked under MSG.RankList.
 */
using protocol;

/// <summary>
/// 请求排名信息
/// </summary>
public class RankListRqst : BaseRqst {
	public RankListRqst(RANK_TYPE rankType, int rankSubType, int startRank, int endRank, bool isWeek) : base(MSG.RankList) {
		request = new Request();
		RankListRequest realRequest = new RankListRequest();
		realRequest.rankType = rankType;
		realRequest.rankSubType = rankSubType;
		realRequest.startRank = startRank;
		realRequest.endRank = endRank;
		realRequest.isWeek = isWeek;
		request.rankListRequest = realRequest;
	}
}
