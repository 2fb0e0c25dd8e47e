/*
 * Three dice reward item states with implicit values, go 0 through geted 2.
 */
using UnityEngine;

public enum ChessboardDiceGetItemState
{
    go,
    canGet,
    geted
}
