/*
 * Destroys its GameObject time seconds after the component's Start, using a coroutine. Start runs
 * only once per component.
 */
using UnityEngine;
using System.Collections;

public class DelayDestroy : MonoBehaviour
{
    public float time = 1;
    
    void OnEnable()
    {}

    void Start()
    {
       StopAllCoroutines();
       StartCoroutine(delay());
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(time);
        Destroy(this.gameObject);
    }
}
