using protocol;
using UnityEngine;

/// <summary>
/// Reward cell for draw results: it hides itself unless its data is a DrawRewardItemVo.
/// </summary>
public class DrawRewardItem : RewardItem
{
    DrawRewardItemVo drawRewardItemVo;

    public DrawRewardItem()
    {
    }


    override public void updateData(object data)
    {
        base.updateData(data);
        init();
        drawRewardItemVo = data as DrawRewardItemVo;
        if (drawRewardItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}
