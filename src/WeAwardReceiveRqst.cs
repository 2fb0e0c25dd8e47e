/*
 * Builds a gift claim for one awardId, wrapped in a WeAwardReceiveRequest under
 * MSG.WeAwardReceive.
 */
using protocol;

/// <summary>
/// 领取微端礼包
/// </summary>
public class WeAwardReceiveRqst : BaseRqst {
	public WeAwardReceiveRqst(int awardId) : base(MSG.WeAwardReceive) {
		request = new Request();
		WeAwardReceiveRequest realRequest = new WeAwardReceiveRequest();
		realRequest.awardId = awardId;
		request.weAwardReceiveRequest = realRequest;
	}
}
