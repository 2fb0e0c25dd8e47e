using UnityEngine;
using protocol;
using sdata;

/// <summary>
/// Empty item data class.
/// </summary>
public class MedalPageItemVo
{
}
