/*
 * Drives a discount draw on a wheel of items. After checks, the draw click sends one
 * MysteryStoreDis request. startRoll then spins the WheelLight toward the slot matching the drawn
 * discount. While it spins, each change of the integer slot raises MysteryIndexChange. When the
 * roll ends, a one-second delay shows the result panel, refreshes the mystery panel and hides this
 * panel. isDraw is reset on show, and startRoll does nothing unless a request was sent since then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShopMysteryDrawPanel : MonoBehaviour
{
	public GameObject btnDraw;
	public DataGroup drawGrid;
	/// <summary>
	/// Filled in init from a component on the same object, so Awake's init runs before OnEnable
	/// subscribes to its events.
	/// </summary>
	private WheelLight wheelLight;

	private bool isInit = false;

	public List<ShopMysteryDrawItemVo> drawList = new List<ShopMysteryDrawItemVo>();
	/// <summary>
	/// Set when a request is sent, so repeated clicks do not send duplicate requests.
	/// </summary>
	private bool isDraw = false;
	private int currentIndex = 0;

	public ShopMysteryDrawPanel ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		wheelLight = GetComponent<WheelLight> ();
		Utils.setUiItemWithSameName (this, new string[] {"drawGrid","btnDraw"});
		// drawList is bound to the grid here, and redrawDrawGrid refills this same instance.
		drawGrid.init (drawList, typeof(ShopMysteryDrawItem));
		UIEventListener.Get (btnDraw).onClick = onClickDraw;
	}

	private void onClickDraw (GameObject go)
	{
		// Checks run in order: store not open, discount already set (non-zero), then a request
		// already pending. Each one adds a tip text and returns without sending.
		if (!Proxy.shopProxy.isInMystery ()) {
			Proxy.textTipProxy.addText ("神秘商店暂未开启，无法抽取折扣！");
			return;
		}
		if (Proxy.shopProxy.mysteryDiscount != 0) {
			Proxy.textTipProxy.addText ("神秘商店折扣已抽取，无法再次抽取！");
			return;
		}
		if (isDraw) {
			Proxy.textTipProxy.addText ("已抽取！");
			return;
		}
		isDraw = true;
		new BaseRqst (protocol.MSG.MysteryStoreDis).send ();
	}

	void Awake ()
	{
		init ();
	}

	void OnEnable ()
	{
		wheelLight.onRollChange += onRollChange;
		wheelLight.onRollEnd += onRollEnd;
	}

	void OnDisable ()
	{
		wheelLight.onRollChange -= onRollChange;
		wheelLight.onRollEnd -= onRollEnd;
	}

	private void onRollChange (float value)
	{
		// Truncates then wraps. For example, 15.7 becomes 15, and 15 % 14 gives slot 1.
		int index = (int)value;
		index = index % 14;
		// Dispatches only when the slot changes, not on every fractional update.
		if (index != currentIndex) {
			currentIndex = index;
			Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.MysteryIndexChange, currentIndex));
		}
	}

	private void onRollEnd ()
	{
		base.StartCoroutine (delayShowResult ());
	}

	public void startRoll ()
	{
		if (isDraw) {
			// -1 matches no slot, so the first slot reached, even slot 0, is still dispatched.
			currentIndex = - 1;
			// Maps the discount value from the shop proxy to the wheel index where the roll must
			// stop.
			int index = Model.shopVo.getDiscountIndex (Proxy.shopProxy.mysteryDiscount);
			wheelLight.startRoll (index);
		}
	}

	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		isDraw = false;
		redraw ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void redraw ()
	{
		redrawDrawGrid ();
	}

	private void redrawDrawGrid ()
	{
		// Cleared and refilled instead of replaced, so flushData redraws the list instance given
		// to drawGrid.init.
		drawList.Clear();
		List<int> temps = Model.shopVo.getShopMysteryVos ();
		for (int i = 0; i < temps.Count; i++) {
			drawList.Add (new ShopMysteryDrawItemVo (temps[i]));
		}
		drawGrid.flushData ();
	}

	private IEnumerator delayShowResult ()
	{
		yield return new WaitForSeconds (1.0F);
		// The result panel is shown only if the shop view exists, is active and has a mystery
		// panel.
		if (Proxy.shopProxy.view && Proxy.shopProxy.view.gameObject.activeInHierarchy) {
			if (Proxy.shopProxy.view.shopMysteryPanel) {
				Proxy.shopProxy.view.shopMysteryPanel.shopMysteryResultPanel.show ();
				Proxy.shopProxy.view.shopMysteryPanel.redraw ();
			}
		}
		// Runs whether or not the result was shown.
		hide ();
	}
}
