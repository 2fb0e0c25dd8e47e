/*
 * Holds the transform, the sprite name icu, and a tip flag that starts off.
 */
using UnityEngine;

public class BattleSmallMapICUItemVo : BattleSmallMapBaseItemVo
{
	public string strICU;

	public bool tip;

	public Transform t;

	public BattleSmallMapICUItemVo(Transform t) : base(t)
	{
		this.tip = false;
		this.t = t;
		this.strICU = "icu";
	}
}
