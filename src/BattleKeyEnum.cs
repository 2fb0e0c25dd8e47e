/*
 * Battle input keys: none is explicitly 0, and moveLeft 1 through exchangeArmySkill 10 follow in
 * order.
 */
using UnityEngine;

public enum BattleKeyEnum
{
    none=0,
    moveLeft,
    moveRight,
    jump,
    keepdown,
    skill,
    flash,
    armySkill1,
    armySkill2,
    normalAttack,
    exchangeArmySkill
}
