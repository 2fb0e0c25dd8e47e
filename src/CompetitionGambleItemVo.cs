/// <summary>
/// Data for one match row: both players' names and uids, the match id, the winner name (non-empty
/// freezes selection), the bet index (0 when no bet), the chosen uid and the closed flag.
/// </summary>
public class CompetitionGambleItemVo
{
    public string name1;
    public string name2;
    public string uid1;
    public string uid2;
    public int matchId;
    public string winName;
    public int gambleIndex;
    public string gambleName;
    public bool end;
    public CompetitionGambleItemVo(string name1, string name2, int matchId, string winName, int gambleIndex,string uid1,string uid2,string gambleName, bool end)
    {
        this.name1 = name1;
        this.name2 = name2;
        this.winName = winName;
        this.matchId = matchId;
        this.gambleIndex = gambleIndex;
        this.uid1 = uid1;
        this.uid2 = uid2;
        this.gambleName = gambleName;
        this.end = end;
    }
}
