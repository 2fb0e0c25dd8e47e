using protocol;

/// <summary>
/// 移除PVP匹配
/// </summary>
public class TeamDelMatchRqst : BaseRqst {
	/// <summary>
	/// Only the message id is sent; no request body is built.
	/// </summary>
	public TeamDelMatchRqst() : base(MSG.TeamDelMatch) {
	}
}
