/*
 * Three battle data view modes with implicit values, record 0 through observer 2.
 */
using UnityEngine;

public enum BattleDataViewState
{
    record,
    normal,
    observer
}
