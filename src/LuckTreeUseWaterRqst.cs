/*
 * Builds the use-water message for one id, wrapped in a LuckTreeUseWaterRequest tagged
 * MSG.LuckTreeUseWater.
 */
using protocol;

/// <summary>
/// 使用水滴接口
/// </summary>
public class LuckTreeUseWaterRqst : BaseRqst {
	public LuckTreeUseWaterRqst(int id) : base(MSG.LuckTreeUseWater) {
		request = new Request();
		LuckTreeUseWaterRequest realRequest = new LuckTreeUseWaterRequest();
		realRequest.id = id;
		request.luckTreeUseWaterRequest = realRequest;
	}
}
