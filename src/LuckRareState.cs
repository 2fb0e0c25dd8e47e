/*
 * Three draw states with implicit values, init 0 through drawed 2.
 */
using UnityEngine;

public enum LuckRareState 
{
    init,
    start,
    drawed
}
