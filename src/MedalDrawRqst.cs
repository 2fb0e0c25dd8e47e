/*
 * Builds the refine message for one medal id, wrapped in a MedalDrawRequest under MSG.MedalDraw.
 */
using protocol;

/// <summary>
/// 武魂洗炼
/// </summary>
public class MedalDrawRqst : BaseRqst {
	public MedalDrawRqst(int id) : base(MSG.MedalDraw) {
		request = new Request();
		MedalDrawRequest realRequest = new MedalDrawRequest();
		realRequest.id = id;
		request.medalDrawRequest = realRequest;
	}
}
