/// <summary>
/// Team ids of heroes and towers (GameMap.towerDic keys 1, 2, 3); gray is the neutral side.
/// </summary>
public static class TeamID
{
    public const int BLUE = 1;
    public const int RED = 2;
    public const int GRAY = 3;
    public const int TEAM_ID_1 = BLUE;
}
