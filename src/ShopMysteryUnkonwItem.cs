/*
 * ShopMysteryUnkonwItemVo carries no data and only marks a slot to be shown. ShopMysteryUnkonwItem
 * shows itself for such a VO and hides itself otherwise. Clicking it opens the draw panel through
 * the shop view.
 */
using UnityEngine;

public class ShopMysteryUnkonwItemVo
{
	public ShopMysteryUnkonwItemVo()
	{
	}
}

public class ShopMysteryUnkonwItem : BaseItemRender
{
	private bool isInit = false;
	
	public ShopMysteryUnkonwItem ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		// The click handler is on the item's own game object, set once through the init guard.
		UIEventListener.Get (this.gameObject).onClick = onClickItem;
	}

	private void onClickItem (GameObject go)
	{
		// Opens the draw panel only if the shop view exists, is active and has a mystery panel.
		if (Proxy.shopProxy.view && Proxy.shopProxy.view.gameObject.activeInHierarchy) {
			if (Proxy.shopProxy.view.shopMysteryPanel) {
				Proxy.shopProxy.view.shopMysteryPanel.shopMysteryDrawPanel.show ();
			}
		}
	}

	void Awake ()
	{
		init ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		ShopMysteryUnkonwItemVo vo = data as ShopMysteryUnkonwItemVo;
		if (vo == null) {
			this.gameObject.SetActive (false);
			return;
		}
		this.gameObject.SetActive (true);
	}
}
