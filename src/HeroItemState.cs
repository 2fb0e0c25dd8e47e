/*
 * Two hero item states with implicit values: heroHad is 0 and notHad is 1.
 */
using UnityEngine;

public enum HeroItemState 
{
    heroHad,
    notHad,
}
