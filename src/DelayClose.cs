/*
 * Deactivates its own GameObject delayTime seconds after each enable, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class DelayClose : MonoBehaviour
{
	public float delayTime = 0;
	
		
	void OnEnable()
	{
		StartCoroutine(close());
	}

	IEnumerator close()
	{
		yield return new WaitForSeconds(delayTime);
		this.gameObject.SetActive(false);
	}
}
