/*
 * Wraps one player Uid in a HonorScoreLogQueryRequest and attaches it to a fresh Request under
 * MSG.HonorScoreLogQuery.
 */
using protocol;

/// <summary>
/// 荣誉分记录
/// </summary>
public class HonorScoreLogQueryRqst : BaseRqst {
	public HonorScoreLogQueryRqst(string Uid) : base(MSG.HonorScoreLogQuery) {
		request = new Request();
		HonorScoreLogQueryRequest realRequest = new HonorScoreLogQueryRequest();
		realRequest.Uid = Uid;
		request.honorScoreLogQueryRequest = realRequest;
	}
}
