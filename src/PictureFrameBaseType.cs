/// <summary>
/// Head-frame tabs: the Type column of the picture frame table, in the order of the tab names.
/// </summary>
public enum PictureFrameBaseType
{
    VIP = 1,
    RankGame = 2,
    Activity = 3,
    ESGRank = 4,
    Personality = 5
}
