/*
 * Keeps a tip's sprite names, built from the tip value as in BattleSmallMapTipItemVo, and its
 * unscaled world point.
 */
using UnityEngine;
using System;

public class BattleSmallMapTipWorldItemVo
{
    public Vector3 worldPoint;
    public string tip;
    public string leaf;
    public BattleSmallMapTipWorldItemVo(BattleTipEnum battleTipEnum, Vector3 worldPoint)
    {
        this.tip = String.Format("tip_light_{0}", (int)battleTipEnum);
        this.leaf = String.Format("tip_{0}", (int)battleTipEnum);
        this.worldPoint = worldPoint;
    }
}
