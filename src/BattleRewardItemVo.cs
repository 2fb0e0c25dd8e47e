/*
 * Reward value object built from a CommonItem; all setup is done by the BaseRewardItemVo
 * constructor.
 */
using protocol;
using UnityEngine;

public class BattleRewardItemVo :BaseRewardItemVo
{
    public BattleRewardItemVo(CommonItem commonItem) : base(commonItem)
    {
    }
}
