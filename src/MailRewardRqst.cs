/*
 * Builds a batch mail-reward claim; every id in mailIdList is appended to the inner request's own
 * list under MSG.MailReward.
 */
using protocol;
using System.Collections.Generic;

/// <summary>
/// 领取邮件奖励
/// </summary>
public class MailRewardRqst : BaseRqst {
	public MailRewardRqst(List<int> mailIdList) : base(MSG.MailReward) {
		request = new Request();
		MailRewardRequest realRequest = new MailRewardRequest();
		realRequest.mailIdList.AddRange(mailIdList);
		request.mailRewardRequest = realRequest;
	}
}
