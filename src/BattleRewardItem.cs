/*
 * Reward cell that activates only for a BattleRewardItemVo and hides for null or any other data;
 * the base class does the display.
 */
using protocol;

using UnityEngine;
public class BattleRewardItem : BaseRewardItem
{
    BattleRewardItemVo battleRewardItemVo;

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        battleRewardItemVo = data as BattleRewardItemVo;
        if (battleRewardItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}
