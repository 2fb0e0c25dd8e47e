/// <summary>
/// Carries the liked uid, a battle type and a fromUid in a BattleLikeRequest attached to a new
/// protocol.Request.
/// </summary>
public class BattleLikeRqst : BaseRqst
{
	public BattleLikeRqst(string likeUid, protocol.BATTLE_TYPE battleType, string fromUid) : base(protocol.MSG.BattleLike)
	{
		request = new protocol.Request();
		protocol.BattleLikeRequest battleLikeRequest = new protocol.BattleLikeRequest();
		battleLikeRequest.likeUid = likeUid;
		battleLikeRequest.battleType = battleType;
		battleLikeRequest.fromUid = fromUid;
		request.battleLikeRequest = battleLikeRequest;
	}
}
