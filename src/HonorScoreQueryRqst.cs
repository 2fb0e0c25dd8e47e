/*
 * Wraps a player Uid in a HonorScoreQueryRequest tagged MSG.HonorScoreQuery; the Uid is stored as
 * given, with no check for null or empty.
 */
using protocol;

/// <summary>
/// 内部用 获取荣誉分，计算销赛
/// </summary>
public class HonorScoreQueryRqst : BaseRqst {
	public HonorScoreQueryRqst(string Uid) : base(MSG.HonorScoreQuery) {
		request = new Request();
		HonorScoreQueryRequest realRequest = new HonorScoreQueryRequest();
		realRequest.Uid = Uid;
		request.honorScoreQueryRequest = realRequest;
	}
}
