/*
 * Two server kinds with explicit values: game is 0 and battle is 1.
 */
using UnityEngine;

public enum ServerEnum
{
    game = 0,
    battle = 1,
}
