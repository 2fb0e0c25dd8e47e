/// <summary>
/// Passes only the BattleSelConfirm message type to the base; no request body is assigned here.
/// </summary>
public class BattleSelConfirmRqst : BaseRqst
{
	public BattleSelConfirmRqst() : base(protocol.MSG.BattleSelConfirm)
	{
	}
}
