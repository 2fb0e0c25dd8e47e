/*
 * Three battle data actions with implicit values, addFriend 0 through thumbUp 2.
 */
using UnityEngine;

public enum BattleDataState
{
    addFriend,
    report,
    thumbUp,
}
