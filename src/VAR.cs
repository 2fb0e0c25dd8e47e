/// <summary>
/// Keys of BaseData.VariableBaseMap. One spin of the turntable costs variable 16 (as in
/// TurnTableTwoView).
/// </summary>
public static class VAR
{
    public const int TURNTABLE_COMMON_ONE_TIME_NUM = 16;
    public const int TURNTABLE_COMMON_TEN_TIMES_NUM = 17;
    public const int ONEKEY_USE_DIAM_NUM = 18;
}
