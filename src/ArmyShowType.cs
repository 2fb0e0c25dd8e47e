/*
 * Five army display modes with explicit values, Normal 0 through Chat 4.
 */
using UnityEngine;

public enum ArmyShowType
{
    Normal = 0,
    Good = 1,
    Shop = 2,
    BattleScreen = 3,
    Chat = 4
}
