/*
 * Three medal detail panel modes with implicit values, all 0 through showSkill 2.
 */
using UnityEngine;

public enum MedalDetailPanelState 
{
    all,
    single,
    showSkill
}
