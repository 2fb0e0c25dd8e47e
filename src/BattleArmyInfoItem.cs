/*
 * Renders one candidate army skill in the selection grid, showing its name and a selected marker
 * from a BattleArmyInfoItemVo and hiding itself for any other data. Hovering shows the skill tip
 * only while the selection panel is open. Clicking asks BattleArmyProxy to put the skill in the
 * slot being edited.
 */
using System;
using UnityEngine;

public class BattleArmyInfoItem : BaseSkillItem
{
    /* 自动生成代码，请勿修改 start */
    public UILabel labName;
    public GameObject selected;
    /* 自动生成代码，请勿修改 end */

    private BattleArmyInfoItemVo battleArmyInfoItemVo;

    protected override void initItem()
    {
        base.initItem();

        this.setUiItemWithSameName(new String[] { "selected", "labName"}, "");
    }

    protected override void onHoverItem(GameObject go, Boolean isHover)
    {
        // Tips are suppressed while the selection panel is closed. BattleArmyItem uses the
        // opposite condition, so only one of the two grids shows tips at a time.
        if (!Proxy.battleArmyProxy.showSelectSkill)
        {
            Proxy.battleSkillTipProxy.hide();
            return;
        }

        if (isHover)
        {
            Proxy.battleSkillTipProxy.show(battleArmyInfoItemVo.skillId, this.transform.position, false);
        }
        else
        {
            Proxy.battleSkillTipProxy.hide();
        }
    }

    protected override void onClickItem(GameObject go)
    {
        Proxy.battleArmyProxy.changeSkill(battleArmyInfoItemVo.skillId);
    }


    override public void updateData(System.Object data)
    {

        base.updateData(data);
        init();

        this.battleArmyInfoItemVo = data as BattleArmyInfoItemVo;
        if (this.battleArmyInfoItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        selected.SetActive(battleArmyInfoItemVo.selected);
        labName.text = battleArmyInfoItemVo.labName;
    }

}
