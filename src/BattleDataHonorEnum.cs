/*
 * Five honor kinds with implicit values, MVP 0 through PENTAKILL 4.
 */
using UnityEngine;

public enum BattleDataHonorEnum
{
    MVP,
    LEGENDARY,
    TRIPLEKILL,
    QUADRAKILL,
    PENTAKILL,
}
