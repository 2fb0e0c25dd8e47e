/// <summary>
/// Hero ids (HeroBase.HeroId, the hero table's key) the battle code asks for by name. The numbered
/// names carry their id; the others are heroes the tables given here do not hold.
/// </summary>
public static class HeroId
{
    public const int BingDi11 = 11;
    public const int LianYao47 = 47;
    public const int meiZi = 48;     //her skill's sub-buffs are group 122, as hero 48's hit
    public const int BingDi61 = 61;
    public const int BingDi67 = 67;
    public const int WOLVES_DOC = 71;
    public const int LiuXueBiao76 = 76;
    public const int BingDi81 = 81;
    public const int BingDi86 = 86;

    public const int kelINA = 1001;
    public const int oukelADA = 1002;
    public const int maka = 1003;
    public const int lisi = 1004;
}
