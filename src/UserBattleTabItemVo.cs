/*
 * A tab for one battle type, named by the battle proxy and selected if it is the current type.
 */
using protocol;

public class UserBattleTabItemVo : BaseTabItemVo
{
	public BATTLE_TYPE battleType;
	public UserBattleTabItemVo (BATTLE_TYPE battleType) : base (Proxy.battleProxy.getBattleTypeName(battleType), battleType == Proxy.userProxy.selectedBattleType, 0)
	{
		this.battleType = battleType;
	}
}
