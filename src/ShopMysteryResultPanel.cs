/*
 * Popup showing the drawn discount. Its sprite is named after mysteryDiscount and read again on
 * each show. Clicking the yellow button closes it.
 */
using UnityEngine;


public class ShopMysteryResultPanel : MonoBehaviour
{
	public UISprite discount;
	public GameObject btnYellow;

	private bool isInit = false;

	public ShopMysteryResultPanel ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] {"btnYellow", "discount"});
		UIEventListener.Get (btnYellow).onClick = onClickYellow;
	}

	private void onClickYellow (GameObject go)
	{
		hide ();
	}

	void Awake ()
	{
		init ();
	}

	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		redraw ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void redraw ()
	{
		// Reads the proxy's current value, so it shows whatever discount the draw set.
		discount.spriteName = Proxy.shopProxy.mysteryDiscount.ToString();
	}
}
