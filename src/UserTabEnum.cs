/*
 * Eight user panel tabs with implicit values, data 0 through propInnerGame 7.
 */
using UnityEngine;

public enum UserTabEnum 
{
    data,
    battle,
    score,
    achievement,
    honor,
    hero,
    set,
    propInnerGame
}
