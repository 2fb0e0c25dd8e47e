/*
 * Declares a plain class with no fields, constructors or methods.
 */
using UnityEngine;
using protocol;

public class MedalPageItemVo
{
}
