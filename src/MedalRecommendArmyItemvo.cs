/*
 * Skill item data built from a skill ID, plus a recommend flag.
 */
using UnityEngine;
using protocol;

public class MedalRecommendArmyItemVo : BaseSkillItemVo
{
    public bool recommend;

    public MedalRecommendArmyItemVo(int skillId, bool recommend)
        : base(skillId)
    {
        this.recommend = recommend;
    }
}
