/// <summary>
/// Tower ids of a team (GameMap.towerDic[team] keys): base 1, the two lanes run outer 4 then inner
/// 2, and outer 5 then inner 3; a fallen outer tower opens its inner one, an inner one the base.
/// </summary>
public enum FortId
{
    BASE = 1,
    BIG_1 = 2,
    BIG_2 = 3,
    SMALL_1 = 4,
    SMALL_2 = 5
}
