/*
 * Holds the transform, the sprite name mini_ore1, and a tip flag that starts off.
 */
using UnityEngine;

public class BattleSmallMapKuangItemVo : BattleSmallMapBaseItemVo
{
	public string strKuang;

	public bool tip;

	public Transform t;

	public BattleSmallMapKuangItemVo(Transform t) : base(t)
	{
		this.tip = false;
		this.t = t;
		this.strKuang = "mini_ore1";
	}
}
