/// <summary>
/// The AI state numbers are explicit. Keep them stable wherever they are stored or compared as
/// ints.
/// </summary>
public enum AiState
{
    /// <summary>
    /// 和平状态
    /// </summary>
    Peace = 0,
    /// <summary>
    /// 战斗状态
    /// </summary>
    Attack = 1,
    /// <summary>
    /// 寻路状态
    /// </summary>
    Search = 2,

    SearchTower = 3,//寻找箱子
    AttackTower = 4,//击打箱子

    SearchOre = 5,//寻找图阿坦晶矿
    AttackOre = 6,//击打图阿坦晶矿

    Bianshen = 7,//变身
}
