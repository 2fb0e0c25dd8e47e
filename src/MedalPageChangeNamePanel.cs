using UnityEngine;
using protocol;
using sdata;

/// <summary>
/// Empty panel class.
/// </summary>
public class MedalPageChangeNamePanel : MonoBehaviour
{
}
