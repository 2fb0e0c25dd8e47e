/*
 * Deactivates its GameObject time seconds after each enable, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class DelayDisable : MonoBehaviour
{
	public float time = 2;
	
	void OnEnable()
	{
		StartCoroutine(hide());
	}
	
	IEnumerator hide()
	{
		yield return new WaitForSeconds(time);
		gameObject.SetActive(false);
	}
}
