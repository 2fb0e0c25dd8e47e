/*
 * Five army tabs with explicit values, chat 0 through rank 4.
 */
using UnityEngine;

public enum ArmyTabEnum
{
    chat =0,
    menber=1,
    good =2,
    armyShop=3,
    rank = 4
}
