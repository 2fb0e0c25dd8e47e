/// <summary>
/// Tower camps: the Border towers belong to the neutral team 3 (TeamID.GRAY), above the two
/// player teams.
/// </summary>
public enum HeroCampType
{
    BORDER = TeamID.GRAY
}
