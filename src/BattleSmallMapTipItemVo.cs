/*
 * Holds a tip type's two sprite names and its minimap position. Example: tip value 3 at world (10,
 * 20) gives "tip_light_3", "tip_3" and (10, 20) times Utils.scale.
 */
using UnityEngine;
using System;

public class BattleSmallMapTipItemVo
{
    public Vector3 localPostion;
    public string tip;
    public string leaf;
	public BattleSmallMapTipItemVo(BattleTipEnum battleTipEnum, Vector3 worldPoint)
	{
	    this.tip = String.Format("tip_light_{0}", (int)battleTipEnum);
	    this.leaf = String.Format("tip_{0}", (int)battleTipEnum);
	    this.localPostion = new Vector3(worldPoint.x * Utils.scale, worldPoint.y * Utils.scale, 0);
	}
}
