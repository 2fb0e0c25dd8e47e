/// <summary>
/// Skill ids whose sub-buffs (BaseData.SubBuffBaseMap group = skill id, ids 100000 + id * 100 + n)
/// the battle reads by name.
/// </summary>
public enum SkillId
{
    Xuqiu47 = 120,
    HuXia76 = 180
}
