/*
 * Two chat display modes with implicit values: normal is 0 and simple is 1.
 */
using UnityEngine;

public enum IndexSceneChatState 
{
    normal,
    simple,
}
