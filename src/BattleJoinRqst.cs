/// <summary>
/// Passes only the BattleJoin message type to the base; this constructor assigns no request body.
/// </summary>
public class BattleJoinRqst : BaseRqst
{
	public BattleJoinRqst() : base(protocol.MSG.BattleJoin)
	{
	}
}
