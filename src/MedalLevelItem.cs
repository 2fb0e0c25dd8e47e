/*
 * Tab for one shop medal level. A click passes its level to the medal shop view, and updateData
 * hides the tab when the data is not a MedalLevelItemVo.
 */
using UnityEngine;
using protocol;

public class MedalLevelItem : BaseTabItem
{
    private MedalLevelItemVo medalLevelItemVo;

    protected override void onClickItem(GameObject go)
    {
        View.medalShopView.selectLevel(medalLevelItemVo.level);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        medalLevelItemVo = data as MedalLevelItemVo;
        if (medalLevelItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
    }
}
