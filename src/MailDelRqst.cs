/*
 * Builds a mail deletion for a batch of ids; each id in mailIdList is appended to the inner
 * request's list.
 */
using protocol;
using System.Collections.Generic;

/// <summary>
/// 删除邮件
/// </summary>
public class MailDelRqst : BaseRqst {
	public MailDelRqst(List<int> mailIdList) : base(MSG.MailDel) {
		request = new Request();
		MailDelRequest realRequest = new MailDelRequest();
		realRequest.mailIdList.AddRange(mailIdList);
		request.mailDelRequest = realRequest;
	}
}
