/// <summary>
/// Data for one bet button: its own index from 1, the match's current bet index, the match id and
/// the closed flag.
/// </summary>
public class GambleBtnItemVo
{
    public int gambleIndex;
    public int index;
    public int matchId;
    public bool end;

    public GambleBtnItemVo(int index, int gambleIndex, int matchId, bool end)
    {
        this.gambleIndex = gambleIndex;
        this.index = index;
        this.matchId = matchId;
        this.end = end;
    }
}
