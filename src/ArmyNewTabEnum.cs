/*
 * Six army tabs with explicit values, survey 0 through shop 5.
 */
using UnityEngine;

public enum ArmyNewTabEnum
{
    survey = 0,
    battleField = 1,
    quest = 2,
    menber = 3,
    good = 4,
    shop = 5,
}
