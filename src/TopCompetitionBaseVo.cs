/*
 * Fills a competition record from a ByteArray: sixteen fields read in declared order, five ints
 * and eleven strings.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class TopCompetitionBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public int ModeType;
    public int IsRandomHero;
    public string  Round;
    public string  SpaceTime;
    public string  InterceptTime;
    public int ReadyTime;
    public string  GiftId;
    public string  ScoreOpenTime;
    public string  FinalOpenTime;
    public string  FinalCsTime;
    public string  StartTime;
    public string  EndTime;
    public string  ScoreCsTime;
    public int RoundType;
    
    public TopCompetitionBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Name = byteArray.readString();
        ModeType = byteArray.readInt();
        IsRandomHero = byteArray.readInt();
        Round = byteArray.readString();
        SpaceTime = byteArray.readString();
        InterceptTime = byteArray.readString();
        // ReadyTime is the one int among the time fields; every other time value is read as a
        // string.
        ReadyTime = byteArray.readInt();
        // GiftId is read as a string here, so whatever it holds stays unparsed in this class.
        GiftId = byteArray.readString();
        ScoreOpenTime = byteArray.readString();
        FinalOpenTime = byteArray.readString();
        FinalCsTime = byteArray.readString();
        StartTime = byteArray.readString();
        EndTime = byteArray.readString();
        ScoreCsTime = byteArray.readString();
        // RoundType is the last field, read after ScoreCsTime.
        RoundType = byteArray.readInt();
    }
}
