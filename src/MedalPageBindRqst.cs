/*
 * Builds the bind message pairing a heroId with a pageId, wrapped in a MedalPageBindRequest under
 * MSG.MedalPageBind.
 */
using protocol;

/// <summary>
/// 绑定武魂页
/// </summary>
public class MedalPageBindRqst : BaseRqst {
	public MedalPageBindRqst(int heroId, int pageId) : base(MSG.MedalPageBind) {
		request = new Request();
		MedalPageBindRequest realRequest = new MedalPageBindRequest();
		realRequest.heroId = heroId;
		realRequest.pageId = pageId;
		request.medalPageBindRequest = realRequest;
	}
}
