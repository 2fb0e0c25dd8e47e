/*
 * Four army survey sections with explicit values, armyLuckbag 0 through armyRank 3.
 */
using UnityEngine;

public enum ArmyNewSurveyEnum
{
    armyLuckbag = 0,
    armySituation = 1,
    armyWarehouse =2,
    armyRank =3,
}
