using UnityEngine;

/// <summary>
/// Base of the labels whose links open when clicked; the subclass (MyOpenURLOnClick) reads the
/// link under the pointer and opens it.
/// </summary>
public class OpenURLOnClick : MonoBehaviour
{
}
