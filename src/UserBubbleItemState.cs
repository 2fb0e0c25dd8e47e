/*
 * Three bubble item states with implicit values, locked 0 through adorned 2.
 */
using UnityEngine;

public enum UserBubbleItemState 
{
    locked,
    unlock,
    adorned
}
