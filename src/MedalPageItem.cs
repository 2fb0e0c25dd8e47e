/*
 * Declares an item renderer that adds nothing to BaseItemRender's behavior.
 */
using UnityEngine;
using protocol;

public class MedalPageItem : BaseItemRender
{
}
