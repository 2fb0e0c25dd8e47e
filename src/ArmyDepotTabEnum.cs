/// <summary>
/// Five army depot tabs with explicit values from 0 to 4, starting with all.
/// </summary>
public enum ArmyDepotTabEnum
{
    all = 0,
    weekNew = 1,
    skin = 2,
    item = 3,
    other = 4,
}
