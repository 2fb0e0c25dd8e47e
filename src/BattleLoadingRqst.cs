/// <summary>
/// Reports a loading percent as a BattleLoadingRequest on a new protocol.Request; the value is
/// passed through without any range check.
/// </summary>
public class BattleLoadingRqst : BaseRqst
{
	public BattleLoadingRqst(int percent) : base(protocol.MSG.BattleLoading)
	{
		request = new protocol.Request();
		protocol.BattleLoadingRequest battleLoadingRequest = new protocol.BattleLoadingRequest();
		battleLoadingRequest.percent = percent;
		request.battleLoadingRequest = battleLoadingRequest;
	}
}
