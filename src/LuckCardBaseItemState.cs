/*
 * Three card item kinds with implicit values, hero 0 through medal 2.
 */
using UnityEngine;

public enum LuckCardBaseItemState 
{
    hero,
    icon,
    medal,
}
