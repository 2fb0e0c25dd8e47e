/*
 * Builds a rank-list query for the range start to end under MSG.LuckTreeRank; neither bound is
 * checked or reordered here.
 */
using protocol;

/// <summary>
/// 请求欢乐摇奖的排行榜
/// </summary>
public class LuckTreeRankRqst : BaseRqst {
	public LuckTreeRankRqst(int start, int end) : base(MSG.LuckTreeRank) {
		request = new Request();
		LuckTreeRankRequest realRequest = new LuckTreeRankRequest();
		realRequest.start = start;
		realRequest.end = end;
		request.luckTreeRankRequest = realRequest;
	}
}
