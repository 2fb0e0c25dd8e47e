/*
 * Builds a card-flip draw for the chosen index, wrapped in a LuckDrawRequest under MSG.LuckDraw.
 */
using protocol;

/// <summary>
/// 翻牌抽奖
/// </summary>
public class LuckDrawRqst : BaseRqst {
	public LuckDrawRqst(int index) : base(MSG.LuckDraw) {
		request = new Request();
		LuckDrawRequest realRequest = new LuckDrawRequest();
		realRequest.index = index;
		request.luckDrawRequest = realRequest;
	}
}
