using UnityEngine;
using protocol;
using sdata;

/// <summary>
/// Empty panel class.
/// </summary>
public class MedalPagePanel : MonoBehaviour
{
}
