/*
 * Three medal skill item states with implicit values, locked 0 through adorn 2.
 */
using UnityEngine;

public enum MedalSkillItemState 
{
    locked,
    unlock,
    adorn,
}
