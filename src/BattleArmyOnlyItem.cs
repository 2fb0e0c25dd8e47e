/*
 * Shows the exclusive skill entry by adding a tip label to what BattleArmyInfoItem already draws;
 * hover and click behaviour are inherited.
 */
using System;

public class BattleArmyOnlyItem : BattleArmyInfoItem
{
    /* 自动生成代码，请勿修改 start */
    public UILabel labOnlyTip;
    /* 自动生成代码，请勿修改 end */

    protected override void initItem()
    {
        base.initItem();

        this.setUiItemWithSameName(new String[] { "labOnlyTip"}, "");
    }

    override public void updateData(System.Object data)
    {
        // The base call fills in the name and selected marker, which works because
        // BattleArmyOnlyItemVo derives from BattleArmyInfoItemVo. On null data, both calls hide
        // the item.
        base.updateData(data);
        init();

        BattleArmyOnlyItemVo battleArmyOnlyItemVo = data as BattleArmyOnlyItemVo;
        if (battleArmyOnlyItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        labOnlyTip.text = battleArmyOnlyItemVo.labOnlyTip;
    }


}
