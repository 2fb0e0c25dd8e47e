/*
 * Builds a rename message carrying the new name exactly as given, tagged MSG.NameSet.
 */
using protocol;

/// <summary>
/// 玩家改名
/// </summary>
public class NameSetRqst : BaseRqst {
	public NameSetRqst(string name) : base(MSG.NameSet) {
		request = new Request();
		NameSetRequest realRequest = new NameSetRequest();
		realRequest.name = name;
		request.nameSetRequest = realRequest;
	}
}
