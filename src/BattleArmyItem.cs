/*
 * Renders one of the two chosen army skill slots, with the name and selected marker taken from a
 * BattleArmyItemVo. Clicking opens the selection panel if it is closed, records in BattleArmyProxy
 * which slot (1 or 2) is being edited, and redraws the slot grid and the prompt.
 */
using System;
using UnityEngine;

public class BattleArmyItem : BaseSkillItem
{
    /* 自动生成代码，请勿修改 start */
    public UILabel labName;
    public GameObject selected;
    /* 自动生成代码，请勿修改 end */

    public BattleArmyItemVo battleArmyItemVo;

    protected override void initItem()
    {
        base.initItem();

        this.setUiItemWithSameName(new String[] { "selected", "labName" }, "");
    }

    protected override void onHoverItem(GameObject go, Boolean isHover)
    {
        // The tip for a chosen slot is shown only while the selection panel is closed.
        if (Proxy.battleArmyProxy.showSelectSkill)
        {
            Proxy.battleSkillTipProxy.hide();
            return;
        }

        if (isHover)
        {
            Proxy.battleSkillTipProxy.show(battleArmyItemVo.skillId, this.transform.position, true);
        }
        else
        {
            Proxy.battleSkillTipProxy.hide();
        }
    }

    protected override void onClickItem(GameObject go)
    {
        // showSelectArmy(true) redraws using the previous slot index. The index is therefore set
        // afterwards, and the slot grid and prompt are redrawn again so the clicked slot is
        // highlighted.
        if (!Proxy.battleArmyProxy.showSelectSkill)
        {
            View.battleArmyView.showSelectArmy(true);
        }
        Proxy.battleArmyProxy.selectedSkillIndex = this.battleArmyItemVo.index;
        View.battleArmyView.redrawSelectedArmySkillGrid();
        View.battleArmyView.redrawSelectArmySkillTip();
    }

    override public void updateData(System.Object data)
    {
        base.updateData(data);
        init();

        this.battleArmyItemVo = data as BattleArmyItemVo;
        if (this.battleArmyItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        labName.text = battleArmyItemVo.labName;
        selected.SetActive(battleArmyItemVo.selected);
    }
}
