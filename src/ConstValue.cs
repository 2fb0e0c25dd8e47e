/// <summary>
/// Battle constants read as plain ints.
/// </summary>
public static class ConstValue
{
    /// <summary>
    /// Buff types whose effect BattleCal reads as a damage or crit modifier. The code gives no
    /// number for them; they are kept apart from the buff ids written as literals.
    /// </summary>
    public static class BUFF_TYPE
    {
        public const int CUT_DAMAGE_FROM_OTHER_PER = 50001;
        public const int CUT_DAMAGE_PER = 50002;
        public const int LATERAL_ATK_DAMAGE_CUT = 50003;
        public const int BLOOD_LOST_TO_DAMAGE_CUT = 50004;
        public const int SPEC_BUFF = 50005;
    }
}
