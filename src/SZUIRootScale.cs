using UnityEngine;

/// <summary>
/// Scales the UI root to the screen size in use, as NGUI's root does for its height: one unit of
/// the camera's view (2 high) spans the given height in pixels. UI.changeRatio calls it when the
/// battle switches between the normal and the full screen size.
/// </summary>
public class SZUIRootScale : MonoBehaviour
{
    public int width;
    public int height;

    public void changeRatio(int width, int height)
    {
        this.width = width;
        this.height = height;
        float s = 2f / height;
        transform.localScale = new Vector3(s, s, s);
    }
}
