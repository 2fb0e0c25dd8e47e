/*
 * Files a battle report: the reported uid, battle type, selected check-box values, free text and
 * battle id go into a BattleReportRequest on a new protocol.Request.
 */
using System.Collections.Generic;
public class BattleReportRqst : BaseRqst
{
	public BattleReportRqst(string reportUid, protocol.BATTLE_TYPE battleType, System.Collections.Generic.List<int> checkBox, string text, long battleId) : base(protocol.MSG.BattleReport)
	{
		request = new protocol.Request();
		protocol.BattleReportRequest battleReportRequest = new protocol.BattleReportRequest();
		battleReportRequest.reportUid = reportUid;
		battleReportRequest.battleType = battleType;
		// The check-box values are appended, not assigned.
		battleReportRequest.checkBox.AddRange(checkBox);
		battleReportRequest.text = text;
		battleReportRequest.battleId = battleId;
		request.battleReportRequest = battleReportRequest;
	}
}
