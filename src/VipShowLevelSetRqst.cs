/*
 * Builds the message setting vipShowLevel, wrapped in a VipShowLevelSetRequest under
 * MSG.VipShowLevelSet; the level is not range-checked here.
 */
using protocol;

/// <summary>
/// 设置VIP生效
/// </summary>
public class VipShowLevelSetRqst : BaseRqst {
	public VipShowLevelSetRqst(int vipShowLevel) : base(MSG.VipShowLevelSet) {
		request = new Request();
		VipShowLevelSetRequest realRequest = new VipShowLevelSetRequest();
		realRequest.vipShowLevel = vipShowLevel;
		request.vipShowLevelSetRequest = realRequest;
	}
}
