/*
 * Data for one candidate skill: its name comes from the skill table, and it counts as selected
 * when either army slot already holds it.
 */
using System;
using UnityEngine;

public class BattleArmyInfoItemVo : BaseSkillItemVo
{
    public String labName;

    public Boolean selected;

    public BattleArmyInfoItemVo(int skillId) : base(skillId, false)
    {
        labName = BaseData.SkillBaseMap[skillId].Name;
        selected = Proxy.battleArmyProxy.isSelectedSkill(skillId);
    }
}
