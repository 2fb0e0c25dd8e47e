/// <summary>
/// Builds a BattleDelay request: the constructor creates a fresh protocol.Request, copies the host
/// string, the heartbeat count, three delay counts and five FPS values unchanged into a
/// BattleDelayRequest, then attaches it to request.battleDelayRequest.
/// </summary>
public class BattleDelayRqst : BaseRqst
{
	public BattleDelayRqst(string host, int HeartBeatNum, int DelayNum1, int DelayNum2, int DelayNum3, int FPS, int FPS1, int FPS2, int FPS3, int FPS4) : base(protocol.MSG.BattleDelay)
	{
		request = new protocol.Request();
		protocol.BattleDelayRequest battleDelayRequest = new protocol.BattleDelayRequest();
		battleDelayRequest.host = host;
		battleDelayRequest.HeartBeatNum = HeartBeatNum;
		battleDelayRequest.DelayNum1 = DelayNum1;
		battleDelayRequest.DelayNum2 = DelayNum2;
		battleDelayRequest.DelayNum3 = DelayNum3;
		battleDelayRequest.FPS = FPS;
		battleDelayRequest.FPS1 = FPS1;
		battleDelayRequest.FPS2 = FPS2;
		battleDelayRequest.FPS3 = FPS3;
		battleDelayRequest.FPS4 = FPS4;
		request.battleDelayRequest = battleDelayRequest;
	}
}
