/// <summary>
/// Skill slots of the skill manager; slot 1 is the one a kill resets (Monster, buff 45).
/// </summary>
public enum SKILL_TYPE
{
    NORMAL = 1
}
