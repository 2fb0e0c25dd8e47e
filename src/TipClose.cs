/*
 * Closes its object on click once canClick is set. Awake sizes a box collider to width by height.
 * A UIBaseView on the same object is hidden through its proxy; otherwise the object is
 * deactivated.
 */
using UnityEngine;
using protocol;

public class TipClose : MonoBehaviour
{
	public bool canClick;

	public int width = 1136;

	public int height = 640;

	public TipClose ()
	{
	}

	void Awake ()
	{
		BoxCollider bc = gameObject.GetComponent<BoxCollider> ();
		if (bc == null) {
			bc = gameObject.AddComponent<BoxCollider> ();
		}
		bc.size = new Vector3 (width, height, 1f);
		UIEventListener.Get (gameObject).onClick = onClickClose;
	}

	void onClickClose (GameObject go)
	{
		if (!canClick) {
			return;
		}
		UIBaseView comp = gameObject.GetComponent<UIBaseView> ();
		if (comp != null) {
			comp.proxy.hide ();
		} else {
			gameObject.SetActive (false);
		}
	}
}
