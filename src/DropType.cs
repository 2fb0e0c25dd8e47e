/// <summary>
/// DropBaseVo.Type values the activity screens pick drops by.
/// </summary>
public static class DropType
{
    public const int ONLY = 1;
    public const int RANDOM_MOON_CLEAN = 2;
}
