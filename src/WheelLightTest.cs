/*
 * Pressing F4 starts a WheelLight roll with startRoll(3). During the roll, the panel's clip offset
 * moves by zValue and the object by -zValue, so the clip window stays put while the content
 * slides.
 */
using UnityEngine;

public class WheelLightTest : MonoBehaviour
{
    void Awake()
    {
        mWheelLight = GetComponent<WheelLight>();
        mUIPanel = GetComponent<UIPanel>();
    }

    void OnEnable()
    {
        // Handlers are attached on enable and detached on disable, so a disabled object receives
        // no roll callbacks.
        mWheelLight.onRollChange += OnRollChange;
        mWheelLight.onRollEnd += OnRollEnd;
    }

    void OnDisable()
    {
        mWheelLight.onRollChange -= OnRollChange;
        mWheelLight.onRollEnd -= OnRollEnd;
    }

    void OnRollChange(float zValue)
    {
        mUIPanel.clipOffset = new Vector2(zValue,0);
        transform.localPosition = new Vector3(-zValue,0,0);
    }

    void OnRollEnd()
    {
        Debug.Log("wheel light roll end");
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.F4))
        {
            Debug.Log("start roll");
            mWheelLight.startRoll(3);	
        }
    }

    WheelLight mWheelLight;
    int mCurrentIndex;
    UIPanel mUIPanel;
}
