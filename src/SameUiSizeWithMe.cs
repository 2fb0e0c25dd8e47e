/*
 * Each time it is enabled, copies this object's widget width and height onto target.
 */
using UnityEngine;

public class SameUiSizeWithMe : MonoBehaviour
{
    public UIWidget target;

    void OnEnable()
    {
        var widget = GetComponent<UIWidget>();
        target.width = widget.width;
        target.height = widget.height;

    }
}
