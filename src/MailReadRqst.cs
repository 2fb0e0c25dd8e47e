/*
 * Builds the mark-as-read message for one mailId, wrapped in a MailReadRequest under MSG.MailRead.
 */
using protocol;

/// <summary>
/// 设置邮件已读
/// </summary>
public class MailReadRqst : BaseRqst {
	public MailReadRqst(int mailId) : base(MSG.MailRead) {
		request = new Request();
		MailReadRequest realRequest = new MailReadRequest();
		realRequest.mailId = mailId;
		request.mailReadRequest = realRequest;
	}
}
