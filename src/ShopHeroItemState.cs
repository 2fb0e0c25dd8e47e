/*
 * Seven shop hero item states with implicit values, heroHad 0 through pieceHad 6.
 */
using UnityEngine;

public enum ShopHeroItemState
{
    heroHad,
    buy,
    skinHad,
    buyOrPresent,
    notbuy,
    piece,
    pieceHad
}
