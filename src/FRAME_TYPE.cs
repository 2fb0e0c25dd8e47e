/// <summary>
/// Keys of a battle user's bubble map (SkinShowType.GAME 1 the in-game bubble, 2 the defeat effect
/// shown on a kill).
/// </summary>
public enum FRAME_TYPE
{
    FRAME_WIN = 2
}
