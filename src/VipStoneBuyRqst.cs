/*
 * Builds a direct-upgrade pack purchase for vipStoneLv, wrapped in a VipStoneBuyRequest under
 * MSG.VipStoneBuy.
 */
using protocol;

/// <summary>
/// 会员直升礼包
/// </summary>
public class VipStoneBuyRqst : BaseRqst {
	public VipStoneBuyRqst(int vipStoneLv) : base(MSG.VipStoneBuy) {
		request = new Request();
		VipStoneBuyRequest realRequest = new VipStoneBuyRequest();
		realRequest.vipStoneLv = vipStoneLv;
		request.vipStoneBuyRequest = realRequest;
	}
}
