/*
 * Builds the one-click level-reward claim carrying takeLv and grade together in a
 * PassportLvAwardQuickGetRequest, tagged MSG.PassportLvAwardQuickGet; neither value is checked
 * here.
 */
using protocol;

/// <summary>
/// 一键领取等级奖励
/// </summary>
public class PassportLvAwardQuickGetRqst : BaseRqst {
	public PassportLvAwardQuickGetRqst(int takeLv, int grade) : base(MSG.PassportLvAwardQuickGet) {
		request = new Request();
		PassportLvAwardQuickGetRequest realRequest = new PassportLvAwardQuickGetRequest();
		realRequest.takeLv = takeLv;
		realRequest.grade = grade;
		request.passportLvAwardQuickGetRequest = realRequest;
	}
}
