/*
 * Declares a MonoBehaviour panel with no fields or methods of its own.
 */
using UnityEngine;
using protocol;

public class MedalPageChangeNamePanel : MonoBehaviour
{
}
