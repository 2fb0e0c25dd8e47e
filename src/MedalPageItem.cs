using UnityEngine;
using protocol;
using sdata;

/// <summary>
/// Empty item renderer.
/// </summary>
public class MedalPageItem : BaseItemRender
{
}
