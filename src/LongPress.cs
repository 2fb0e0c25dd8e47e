/*
 * Turns an NGUI press into a repeating long-press callback. While the press is held, onLongPress
 * fires after every 0.5 seconds of held time; releasing fires onEndPress and resets the timer.
 */
using UnityEngine;


public class LongPress : MonoBehaviour
{    
    public delegate void OnLongPress();
    public OnLongPress onLongPress;

    public delegate void OnEndPress();
    public OnEndPress onEndPress;

    private bool isPress;
    private float elapsedTime;

    void Awake()
    {
        // This assigns rather than adds, so it replaces any onPress handler already set on this
        // object's listener.
        UIEventListener.Get(gameObject).onPress = onPress;
    }

    void onPress(GameObject go, bool isPress)
    {
        this.isPress = isPress;
        if(!isPress)
        {
            if (onEndPress != null)
            {
                onEndPress();
            }
            elapsedTime = 0;
        }
    }

    void Update() {
        if (isPress) { 
            elapsedTime += Time.deltaTime;
            if (elapsedTime >= 0.5f) {
                if (onLongPress != null)
                {
                    onLongPress(); 
                }
                elapsedTime = 0; 
            } 
        } 
    }
}
