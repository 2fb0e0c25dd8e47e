/// <summary>
/// Buff ids the tower reads: CRIT_UP is the crit passive 10001 that ores and monsters also check.
/// </summary>
public enum SubBuff
{
    CRIT_UP = 10001
}
