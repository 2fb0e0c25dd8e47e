/*
 * Five medal slot states with implicit values, unlock 0 through unlockLevel 4.
 */
using UnityEngine;

public enum MedalAdornItemState 
{
    unlock,
    adorn,
    locked,
    moneyLocked,
    unlockLevel,
}
