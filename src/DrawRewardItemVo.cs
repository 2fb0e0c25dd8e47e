/*
 * Reward entry for draw results, built from a CommonItem by its base.
 */
using protocol;

public class DrawRewardItemVo : RewardItemVo
{
    public DrawRewardItemVo(CommonItem commonItem) : base(commonItem)
    {
    }

}
