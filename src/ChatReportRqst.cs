/// <summary>
/// Sends a reportUid together with a reportByWhiteList flag through a ChatReportRequest attached to
/// a new protocol.Request.
/// </summary>
public class ChatReportRqst : BaseRqst
{
	public ChatReportRqst(string reportUid, bool reportByWhiteList) : base(protocol.MSG.ChatReport)
	{
		request = new protocol.Request();
		protocol.ChatReportRequest chatReportRequest = new protocol.ChatReportRequest();
		chatReportRequest.reportUid = reportUid;
		chatReportRequest.reportByWhiteList = reportByWhiteList;
		request.chatReportRequest = chatReportRequest;
	}
}
