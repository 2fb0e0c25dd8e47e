/*
 * Swaps two objects with this component's state: enabling it hides other and shows other2, and
 * disabling it does the reverse.
 */
using UnityEngine;


public class BaseSwitchCom : MonoBehaviour
{
	public GameObject other;
	public GameObject other2;

	void OnEnable ()
	{
		other.SetActive (false);
		other2.SetActive (true);
	}

	void OnDisable ()
	{
		other.SetActive (true);
		other2.SetActive (false);
	}
}
