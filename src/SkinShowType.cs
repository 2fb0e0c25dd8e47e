/// <summary>
/// Battle show-tool types, the keys of a battle user's bubble map (1 the in-game bubble, 2 the
/// defeat effect).
/// </summary>
public static class SkinShowType
{
    public const int GAME = 1;
}
