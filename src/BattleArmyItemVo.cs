/*
 * Data for one chosen slot, where index is 1 or 2 as BattleArmyView passes it. The slot counts as
 * selected only while the selection panel is open and it is the slot being edited.
 */
using System;
using UnityEngine;

public class BattleArmyItemVo : BaseSkillItemVo
{
	public String labName;

	public Boolean selected;

	public int index;

	public BattleArmyItemVo(int skillId, int index) : base(skillId, false)
	{
		this.index = index;
		labName = BaseData.SkillBaseMap[skillId].Name;
		selected = Proxy.battleArmyProxy.showSelectSkill && index == Proxy.battleArmyProxy.selectedSkillIndex;
    }
}
