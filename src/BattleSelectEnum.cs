/// <summary>
/// Three hero selection steps with implicit values, begin 0 through selectSkin 2.
/// </summary>
public enum BattleSelectEnum 
{
    begin,
    wait,
    selectSkin,
}
