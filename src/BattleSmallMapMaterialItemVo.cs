/*
 * Builds minimap data from either a Tower or an Npc. It keeps the Id that countdown events are
 * matched against and the transform, and army and countdown both start hidden.
 */
using UnityEngine;

public class BattleSmallMapMaterialItemVo : BattleSmallMapBaseItemVo
{
	public bool showArmy;

	public bool showCountdown;

	public Transform transForm;

	public int Id;

	public BattleSmallMapMaterialItemVo(Tower tower) : base(tower.transform)
	{
		this.Id = tower.Id;
		this.transForm = tower.transform;
		this.showArmy = false;
		this.showCountdown = false;
	}

	public BattleSmallMapMaterialItemVo(Npc npc) : base(npc.transform)
	{
		this.Id = (int)npc.Id;
		this.transForm = npc.transform;
		this.showArmy = false;
		this.showCountdown = false;
	}
}
