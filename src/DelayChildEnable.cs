/*
 * Each time this object is enabled, hides the assigned child and shows it again time seconds later
 * through Invoke.
 */
using UnityEngine;

/// <summary>
/// 延迟显示子对象
/// </summary>
public class DelayChildEnable : MonoBehaviour
{
    public GameObject child;
    public float time = 2f;

    void OnEnable()
    {
        if (child == null)
        {
            return;
        }

        this.child.SetActive(false);
        Invoke("Show", time);
    }

    void Show()
    {
        child.SetActive(true);
    }
}
