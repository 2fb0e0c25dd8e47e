//战场指引Tips  危险/撤退两个需要持续10秒,  集合/进攻需要两个需要持续5秒,
public enum BattleTipEnum
{
    /// <summary>
    /// Tip kinds. The durations in the comment above are not stored in the enum.
    /// </summary>
    danger,
    retreat,
    gather,
    attack
}
