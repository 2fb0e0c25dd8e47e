/*
 * Builds an all-down message for one page number, wrapped in a MedalAllDownRequest under
 * MSG.MedalAllDown.
 */
using protocol;

public class MedalAllDownRqst : BaseRqst {
	public MedalAllDownRqst(int page) : base(MSG.MedalAllDown) {
		request = new Request();
		MedalAllDownRequest realRequest = new MedalAllDownRequest();
		realRequest.page = page;
		request.medalAllDownRequest = realRequest;
	}
}
