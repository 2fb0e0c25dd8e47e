/*
 * Candidate-skill data plus the extra tip text shown by BattleArmyOnlyItem.
 */
using System;

public class BattleArmyOnlyItemVo : BattleArmyInfoItemVo
{
    public String labOnlyTip;

    public BattleArmyOnlyItemVo(int skillId, String labOnlyTip) : base(skillId)
    {
        this.labOnlyTip = labOnlyTip;
    }
}
