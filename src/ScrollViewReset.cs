/*
 * Records a panel's clip offset and local position in Awake and puts both back in reset;
 * resetPosition instead calls the scroll view's own ResetPosition.
 */
using UnityEngine;

public class ScrollViewReset : MonoBehaviour
{
    UIPanel uiPanel;

    UIScrollView scrollView;

    Vector2 offset = new Vector2(0f, 0f);

    Vector3 position = new Vector3(0f, 0f, 0f);

    bool isInit = false;

    void Awake()
    {
        init();
    }

    void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        uiPanel = GetComponent<UIPanel>();

        scrollView = GetComponent<UIScrollView>();

        offset = uiPanel.clipOffset;

        position = uiPanel.cachedTransform.localPosition;
    }

    /// <summary>
    /// Both values are restored together so that the view returns to the scroll state it had in
    /// Awake.
    /// </summary>
    public void reset()
    {
        uiPanel.clipOffset = offset;
        uiPanel.transform.localPosition = position;
    }

    public void resetPosition()
    {
        scrollView.ResetPosition();
    }
}
