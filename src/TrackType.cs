/// <summary>
/// Spine animation tracks of a hero: skills and hits play on track 2.
/// </summary>
public static class TrackType
{
    public const int TK_Action = 2;
}
