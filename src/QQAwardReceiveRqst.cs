/*
 * Builds the gift claim for awardId with isBlueVip carried alongside, under MSG.QQAwardReceive;
 * the wrapper property is qQAwardReceiveRequest.
 */
using protocol;

/// <summary>
/// 领取QQ礼包
/// </summary>
public class QQAwardReceiveRqst : BaseRqst {
	public QQAwardReceiveRqst(int awardId, bool isBlueVip) : base(MSG.QQAwardReceive) {
		request = new Request();
		QQAwardReceiveRequest realRequest = new QQAwardReceiveRequest();
		realRequest.awardId = awardId;
		realRequest.isBlueVip = isBlueVip;
		request.qQAwardReceiveRequest = realRequest;
	}
}
