/*
 * Thirteen skin item states with implicit values, heroHad 0 through activity 12.
 */
using UnityEngine;

public enum SkinItemState
{
    heroHad,
    buy,
    skinHad,
    buyOrPresent,
    rankOnly,
    piece,
    pieceHad,
    skinSelected,
    skinSelectedBuy,
    skinWear,
    passport,
    holiday,
    activity
}
