/// <summary>
/// Hero kinds of the hero table's HeroType column (1 突击, 2 回复, 3 防御, 4 控场; 0 means all in
/// the hero filters), and hero ids used as HeroConfig.SoundResDic keys.
/// </summary>
public static class HeroType
{
    public const int ALL = 0;
    public const int ONRUSH = 1;
    public const int RESTORE = 2;
    public const int DEFENSE = 3;
    public const int CONTROL = 4;

    public const int HeroType_IceHunter = 69;
}
