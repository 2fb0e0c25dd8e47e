/// <summary>
/// Builds a BattlePick request naming the battle, hero and skin ids, all copied unchanged onto a
/// BattlePickRequest inside a new protocol.Request.
/// </summary>
public class BattlePickRqst : BaseRqst
{
	public BattlePickRqst(long battleId, int heroId, int skinId) : base(protocol.MSG.BattlePick)
	{
		request = new protocol.Request();
		protocol.BattlePickRequest battlePickRequest = new protocol.BattlePickRequest();
		battlePickRequest.battleId = battleId;
		battlePickRequest.heroId = heroId;
		battlePickRequest.skinId = skinId;
		request.battlePickRequest = battlePickRequest;
	}
}
