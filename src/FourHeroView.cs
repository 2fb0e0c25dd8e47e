/*
 * Dialog for the four-hero gift. It lists one hero item per gift entry, shows the diamond price
 * and a countdown to the proxy's end time, and sends a buy request when the player can afford it.
 * The countdown redraws on each Timing event while the view is enabled.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class FourHeroView : UIBaseView
{
	public UILabel labTime;

	public BaseCostItem baseCostItem;

	public GameObject btnBuy;

	public GameObject btnClose;

	public DataGroup heroGrid;

	public List<FourHeroItemVo> heroList = new List<FourHeroItemVo>();

	private void Awake()
	{
		Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "btnClose", "heroGrid", "btnBuy", "labTime" }, string.Empty);
		heroGrid.init(heroList, typeof(FourHeroItem));
		UIEventListener uIEventListener = UIEventListener.Get(btnClose);
		uIEventListener.onClick = onClickClose;
		UIEventListener uIEventListener2 = UIEventListener.Get(btnBuy);
		uIEventListener2.onClick = onClickBuy;
	}

	private void onClickClose(GameObject go)
	{
		Proxy.fourHeroProxy.hide();
		// Closing hides the view through the proxy and then destroys the view's game object.
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void onClickBuy(GameObject go)
	{
		// Without enough diamonds, no request is sent from here.
		if (Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, Proxy.fourHeroProxy.costDiam))
		{
			new BaseRqst(protocol.MSG.FourHeroGiftBuy).send();
		}
	}

	/// <summary>
	/// The listener is added on enable and removed on disable, so only an active view redraws the
	/// time.
	/// </summary>
	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	private void onTiming(GameEventArgs e)
	{
		redrawTime();
	}

	public override void show()
	{
		base.show();
		redraw();
	}

	public override void hide()
	{
		base.hide();
	}

	public void redraw()
	{
		redrawHeroGrid();
		redrawCost();
		redrawTime();
	}

	private void redrawHeroGrid()
	{
		heroList.Clear();
		// Each gift entry's ItemId is used as a hero id. heroList is the list the grid was bound
		// to in Awake, so flushData redraws from it.
		foreach (GiftBaseVo item in BaseData.GiftBaseMap[Proxy.fourHeroProxy.giftId])
		{
			heroList.Add(new FourHeroItemVo(item.ItemId));
		}
		heroGrid.flushData();
	}

	private void redrawCost()
	{
		baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, Proxy.fourHeroProxy.costDiam));
	}

	public void redrawTime()
	{
		TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.fourHeroProxy.passTime);
		// The day count is shown only when positive; the hours, minutes and seconds are always two
		// digits, as in 02:03:04.
		labTime.text = string.Format("限时出售 {0}{1:00}:{2:00}:{3:00}", (timeSpan.Days <= 0) ? string.Empty : string.Format("{0}天", timeSpan.Days), timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
	}
}
