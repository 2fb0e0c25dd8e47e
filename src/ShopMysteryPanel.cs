/*
 * Main mystery shop panel. show hides the draw and result subpanels, starts the horn feed and
 * calls redraw. redraw picks the state from mysteryDiscount: zero gives unknow, anything else
 * gives discount. The UIState switches to a state of the same name. In the discount state, the
 * hero grid lists the store's heroes and skins. The unknown grid always gets five placeholders
 * that open the draw panel. Every Timing event refreshes the countdown to the feature's close
 * time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ShopMysteryPanel : MonoBehaviour
{
	/// <summary>
	/// ChangeToState receives these names through ToString, so they must match the UIState's state
	/// names.
	/// </summary>
	public enum ShopMysteryPanelState
	{
		unknow,
		discount
	}

	private UIState uiState;
	public UISprite discount;
	public UILabel labTime;
	public GameObject btnDraw;
	public GameObject title;
	public UIScrollView heroItems;
	public List<ShopHeroItemVo> heroList = new List<ShopHeroItemVo> ();
	public DataGroup heroGrid;

	public List<ShopMysteryUnkonwItemVo> unknowList = new List<ShopMysteryUnkonwItemVo>();
	public DataGroup unknowGrid;

	public ShopMysteryDrawPanel shopMysteryDrawPanel;
	public ShopMysteryResultPanel shopMysteryResultPanel;
	public ShopMysteryHornPanel shopMysteryHornPanel;

	private bool isInit = false;

	private ShopMysteryPanelState currentState = ShopMysteryPanelState.unknow;
	
	public ShopMysteryPanel ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		uiState = GetComponent<UIState> ();
		// Attaches the three subpanel components before any other field is looked up.
		Utils.addUIItemComponent (this, new string[] {"shopMysteryDrawPanel", "shopMysteryResultPanel", "shopMysteryHornPanel"});
		// The third argument is the child path searched for each named field. It is omitted where
		// the field sits directly under this object.
		Utils.setUiItemWithSameName (this, new string[] {"labTime"}, "title/time");
		Utils.setUiItemWithSameName (this, new string[] {"btnDraw"}, "title/draw");
		Utils.setUiItemWithSameName (this, new string[] {"discount"}, "title/discount");
		Utils.setUiItemWithSameName (this, new string[] {"heroItems","title","unknowGrid"});
		Utils.setUiItemWithSameName (this, new string[] {"heroGrid"}, "heroItems");
		heroGrid.init (heroList, typeof(ShopHeroItem));
		unknowGrid.init (unknowList, typeof(ShopMysteryUnkonwItem));
		// The draw button and the unknown grid items both open the same draw panel.
		UIEventListener.Get (btnDraw).onClick = onClickDraw;
	}

	private void onClickDraw (GameObject go)
	{
		shopMysteryDrawPanel.show ();
	}

	void OnEnable ()
	{
		Model.eventManager.addEventListener (BaseEvent.Timing, onTiming);
	}

	void OnDisable ()
	{
		Model.eventManager.removeEventListener (BaseEvent.Timing, onTiming);
	}

	/// <summary>
	/// Only the countdown is updated on each tick, not the grids.
	/// </summary>
	private void onTiming (GameEventArgs e)
	{
		redrawTime ();
	}

	/// <summary>
	/// init runs only here, because this class has no Awake.
	/// </summary>
	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		shopMysteryDrawPanel.hide ();
		shopMysteryResultPanel.hide ();
		shopMysteryHornPanel.show ();
		redraw ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void redraw ()
	{
		redrawState ();
		redrawTime ();
		redrawDiscount ();
		redrawHeroGrid ();
		redrawUnkonwGrid ();
	}

	private void redrawState ()
	{
		currentState = Proxy.shopProxy.mysteryDiscount == 0 ? ShopMysteryPanelState.unknow : ShopMysteryPanelState.discount;
		uiState.ChangeToState (currentState.ToString ());
	}

	private void redrawTime ()
	{
		System.TimeSpan time = Model.featureVo.getFeatureCloseCountdown (protocol.FEATURE_TIME_KEY.MYSTERY_STORE);
		// {1:00} pads to two digits. For example, 1 day, 2 h, 5 m and 9 s gives 1, then 02:05:09.
		labTime.text = string.Format ("超值特惠剩余时间    {0}天{1:00}:{2:00}:{3:00}", time.Days, time.Hours, time.Minutes, time.Seconds);
	}

	private void redrawDiscount ()
	{
		// The sprite name is the discount number as text, for example 85 becomes "85".
		discount.spriteName = Proxy.shopProxy.mysteryDiscount.ToString ();
	}

	/// <summary>
	/// Depends on redrawState having set currentState earlier in redraw.
	/// </summary>
	private void redrawHeroGrid ()
	{
		heroList.Clear();
		// In the unknow state the list stays empty after Clear, so the grid is flushed empty.
		if (currentState == ShopMysteryPanelState.discount) {
			List<protocol.CommonMysteryStore> stores = Proxy.shopProxy.commonMysteryStoreList;
			if (stores != null) {
				for (int i = 0; i < stores.Count; i++) {
					protocol.CommonMysteryStore store = stores[i];
					if (store.itemType == protocol.ITEM_TYPE.HERO) {
						// A hero entry is shown through its base skin id. Items of any other type
						// are skipped.
						heroList.Add (new ShopHeroItemVo (Model.userVo.getBaseSkinId (store.itemId), false));
					} else if (store.itemType == protocol.ITEM_TYPE.SKIN) {
						heroList.Add (new ShopHeroItemVo (store.itemId, false));
					}
				}
			}
		}
		heroGrid.flushData ();
		// Scrolls the hero view back to its start after the content changes.
		heroItems.ResetPosition ();
	}

	private void redrawUnkonwGrid ()
	{
		unknowList.Clear ();
		// A fixed count of five placeholders, independent of the store data.
		for (int i = 0; i < 5; i ++) {
			unknowList.Add (new ShopMysteryUnkonwItemVo ());
		}
		unknowGrid.flushData ();
	}
}
