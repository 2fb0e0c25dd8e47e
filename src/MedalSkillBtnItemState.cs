/*
 * Three medal skill button states with implicit values, locked 0 through adorn 2.
 */
using UnityEngine;

public enum MedalSkillBtnItemState 
{
    locked,
    unlock,
    adorn,
}
