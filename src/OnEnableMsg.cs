/*
 * Each time the object is enabled, calls the method named msg through SendMessage on each
 * msgTargets entry. When msgTargets is empty, it calls it on each child of msgGrid instead. It can
 * first wait for the end of the frame.
 */
using UnityEngine;
using System.Collections;

public class OnEnableMsg : MonoBehaviour
{
    public GameObject[] msgTargets;

    public GameObject msgGrid;

    public string msg;

    public bool waitForEndOfFrame;
    void OnEnable()
    {
        if(waitForEndOfFrame)
        {
            StartCoroutine(sendmsg());
        }
        else
        {
            realsend();
        }
    }

    IEnumerator sendmsg()
    {
        yield return new WaitForEndOfFrame();

        realsend();
    }

    void realsend()
    {
        if (msgTargets != null && msgTargets.Length > 0)
        {
            foreach(GameObject go in msgTargets)
            {
                // DontRequireReceiver skips objects that have no matching method instead of
                // raising an error.
                go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            // This branch needs msgGrid to be set whenever msgTargets is null or empty.
            for (int i = 0; i < msgGrid.transform.childCount; i++)
            {
                GameObject go = msgGrid.transform.GetChild(i).gameObject;
                go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
