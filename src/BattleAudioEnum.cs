/*
 * Two audio channels with explicit values: sound is 0 and music is 1.
 */
using UnityEngine;

public enum BattleAudioEnum
{
    sound=0,
    music = 1
}
