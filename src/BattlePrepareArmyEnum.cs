/// <summary>
/// 战斗准备界面 - 军团页签枚举
/// </summary>
public enum BattlePrepareArmyEnum
{
    /// <summary>
    /// army 0, armyMenber 1, none 2. none is not the default 0 here.
    /// </summary>
    army = 0,
    armyMenber = 1,
    none = 2,
}
