/*
 * Minimap data for a transform whose convery child starts hidden.
 */
using UnityEngine;

public class BattleSmallMapConveryItemVo : BattleSmallMapBaseItemVo
{
	public bool showConvery;

	public BattleSmallMapConveryItemVo(Transform t) : base(t)
	{
		this.showConvery = false;
	}
}
