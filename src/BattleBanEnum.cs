/*
 * Four ban-phase steps with implicit values, prepare 0 through adjust 3.
 */
using UnityEngine;

public enum BattleBanEnum 
{
    prepare,
    select,
    skin,
    adjust
}
