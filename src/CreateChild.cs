/*
 * On Awake, clones the first child count times, so the default 9 yields ten copies counting the
 * original. isInit prevents a second run.
 */
using UnityEngine;

/// <summary>
/// 第一个子对象复制出指定的数量
/// </summary>
public class CreateChild : MonoBehaviour
{
    public int count = 9;
    private bool isInit = false;
    void Awake()
    {
        init();
    }

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        for (int i = 0; i < count; ++i)
        {
            NGUITools.AddChild(this.gameObject, this.transform.GetChild(0).gameObject);
        }
    }
}
