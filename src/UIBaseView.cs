/*
 * UI view base: show and hide switch the GameObject on and off.
 */
using UnityEngine;

public class UIBaseView : MonoBehaviour
{
	public BaseUIProxy proxy;

	public virtual void show()
	{
		base.gameObject.SetActive(true);
	}

	public virtual void hide()
	{
		base.gameObject.SetActive(false);
	}
}
