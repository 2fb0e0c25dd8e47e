/*
 * Builds a passport grade query for the player reqUid, wrapped in a PassportGradeGetRequest under
 * MSG.PassportGradeGet.
 */
using protocol;

/// <summary>
/// 通行证购买状态
/// </summary>
public class PassportGradeGetRqst : BaseRqst {
	public PassportGradeGetRqst(string reqUid) : base(MSG.PassportGradeGet) {
		request = new Request();
		PassportGradeGetRequest realRequest = new PassportGradeGetRequest();
		realRequest.reqUid = reqUid;
		request.passportGradeGetRequest = realRequest;
	}
}
