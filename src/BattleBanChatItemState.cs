/*
 * Two item states with implicit values: hero is 0 and chat is 1.
 */
using UnityEngine;

public enum BattleBanChatItemState 
{
    hero,
    chat
}
