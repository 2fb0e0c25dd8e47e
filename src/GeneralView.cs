/*
 * Runs the LVBU_FESTIVAL draw screen: a hero model, a fill bar of remaining value, a scrolling log
 * list, a cost label and draw, gift and exchange buttons. A draw button first checks the shared
 * isDrawing flag and the player's cost items, then sends an EventDrawRqst. When showEffect is
 * called, it sets isDrawing, plays the shoot effect for 0.5 seconds, then hits the model, spawns
 * value popups, shows a reward tip and redraws cost and bar. Each Timing event moves a counter
 * that re-requests the log every 40 events, and refreshes a countdown that closes the view once
 * the feature has ended.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GeneralView : UIBaseView
{
	/// <summary>
	/// Backs luckGrid. Awake passes this same instance to luckGrid.init, so redrawLuckGrid refills
	/// it in place instead of replacing it.
	/// </summary>
	public List<GeneralLuckItemVo> luckList = new List<GeneralLuckItemVo>();

	public UILabel labExp;
	public UILabel labCost;
	public UILabel labHurt;
	public TweenLoopFill exp;

	public GameObject btnTen;
	public GameObject btnOne;
	public GameObject btnClose;
	public GameObject shootEffect;
	public GameObject btnExchange;
	public GameObject btnAdd;
	public GameObject btnGift;

	public GameObject giftRed;
	public GameObject exchangeRed;

	public DataGroup luckGrid;
	public GeneralExchangePanel generalExchangePanel;
	public GeneralGiftPanel generalGiftPanel;
	public HeroModelItem heroModelItem;
	public DataDynamic hpGrid;
	public UIScrollView luckItems;
	/// <summary>
	/// Found by child name in Awake rather than by the name-matching helpers used for the public
	/// fields.
	/// </summary>
	private UILabel Txt_remainTime;

	/// <summary>
	/// Counts Timing events since the last log request. It is reset in show and whenever a request
	/// is sent.
	/// </summary>
	private int currentTime = 0;

	void Awake()
	{
		// The Utils helpers fill the fields by name, so the init calls and listener setup below
		// must run after them.
		Utils.addUIItemComponent(this, new string[] { "heroModelItem", "generalGiftPanel", "generalExchangePanel" });
		Utils.setUiItemWithSameName(this, new string[] { "luckGrid" }, "luckItems");
		Utils.setUiItemWithSameName(this, new string[] { "giftRed" }, "btnGift");
		Utils.setUiItemWithSameName(this, new string[] { "exchangeRed" }, "btnExchange");
		Utils.setUiItemWithSameName(this, new string[] { "exp", "labExp", "hpGrid" }, "exp");
		Utils.setUiItemWithSameName(this, new string[] { "btnAdd", "labCost" }, "cost");
		Utils.setUiItemWithSameName(this, new string[] { "luckItems", "btnGift", "btnExchange", "shootEffect", "btnOne", "btnTen", "labHurt", "btnClose" });
		luckGrid.init(luckList, typeof(GeneralLuckItem));
		hpGrid.init(typeof(GeneralHpItem));
		Txt_remainTime = Utils.FindChildByType<UILabel>(transform, "Txt_remainTime");
		labHurt.gameObject.SetActive(false);
		UIEventListener.Get(btnAdd).onClick = onClickAdd;
		UIEventListener.Get(btnGift).onClick = onClickGift;
		UIEventListener.Get(btnExchange).onClick = onClickExchange;
		UIEventListener.Get(btnOne).onClick = onClickOne;
		UIEventListener.Get(btnTen).onClick = onClickTen;
		UIEventListener.Get(btnClose).onClick = onClickClose;
		GameObject probability = Utils.FindChild(transform, "Btn_probability").gameObject;
		// The title and array are written into the shared commonDesTipProxy before show, so the
		// tip displays this view's probability list.
		UIEventListener.Get(probability).onClick = (GameObject go) =>
		{
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.generalProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
	}

	void onClickAdd(GameObject go)
	{
		// The gift panel opens only when task 4001 or 4002 can be taken. Otherwise the exchange
		// tip with id 48 is shown. The draw buttons use the same fallback when items run short.
		if(Proxy.generalProxy.canTake(4001) || Proxy.generalProxy.canTake(4002))
		{
			generalGiftPanel.show();
		}
		else
		{
			Proxy.exchangeTipProxy.show(48);
		}
	}

	void onClickGift(GameObject go)
	{
		generalGiftPanel.show();
	}

	void onClickExchange(GameObject go)
	{
		generalExchangePanel.show();
	}

	void onClickOne(GameObject go)
	{
		// isDrawing stays true from showEffect until delayCloseEffect ends 0.5 seconds later.
		// While it is set, this handler, the ten-draw handler and close only show a text tip.
		if(Proxy.generalProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return;
		}
		// Held amount is compared with one draw's cost. For example, with costItemNum 3 and 2
		// held, no request is sent and the gift or exchange fallback runs instead.
		if(Model.userVo.getItemValue(Proxy.generalProxy.costItemType, Proxy.generalProxy.costItemId) < Proxy.generalProxy.costItemNum)
		{
			if(Proxy.generalProxy.canTake(4001) || Proxy.generalProxy.canTake(4002))
			{
				generalGiftPanel.show();
			}
			else
			{
				Proxy.exchangeTipProxy.show(48);
			}
			return;
		}
		new EventDrawRqst(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL, false, 0, 0).send();
	}

	void onClickTen(GameObject go)
	{
		if(Proxy.generalProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return;
		}
		// A ten-draw needs ten times the single cost. With costItemNum 3, at least 30 must be
		// held.
		if(Model.userVo.getItemValue(Proxy.generalProxy.costItemType, Proxy.generalProxy.costItemId) < Proxy.generalProxy.costItemNum * 10)
		{
			if(Proxy.generalProxy.canTake(4001) || Proxy.generalProxy.canTake(4002))
			{
				generalGiftPanel.show();
			}
			else
			{
				Proxy.exchangeTipProxy.show(48);
			}
			return;
		}
		new EventDrawRqst(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL, true, 0, 0).send();
	}

	void onClickClose(GameObject go)
	{
		if(Proxy.generalProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return;
		}
		Proxy.generalProxy.hide();
	}

	void OnEnable()
	{
		// Log polling and the countdown run only while the view is enabled.
		Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}

	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}

	void onTiming(GameEventArgs e)
	{
		delayRqstLog();
		updateRemainTime();
	}

	void delayRqstLog()
	{
		// The request fires on every 40th Timing event. With the counter reset to 0 in show, it
		// fires on the 40th event, then the 80th, and so on.
		currentTime++;
		if(currentTime >= 40)
		{
			currentTime = 0;
			new EventNoticeLogRqst(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL).send();
		}
	}

	/// <summary>
	/// Both sub-panels are hidden and the counter reset. A log request goes out at once so the list
	/// does not wait 40 events, and then everything is redrawn.
	/// </summary>
	public override void show()
	{
		base.show();
		shootEffect.SetActive(false);
		generalExchangePanel.hide();
		generalGiftPanel.hide();
		currentTime = 0;
		new EventNoticeLogRqst(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL).send();
		redraw();
		updateRemainTime();
	}

	public override void hide()
	{
		// Hiding destroys the whole object rather than deactivating it.
		Destroy(gameObject);
	}

	public void showEffect(bool isMultiple, int addValue)
	{
		Proxy.generalProxy.isDrawing = true;
		shootEffect.SetActive(true);
		// addValue is the total gained by the draw. The coroutine turns it into popups after the
		// effect finishes.
		StartCoroutine(delayCloseEffect(isMultiple, addValue));
	}

	IEnumerator delayCloseEffect(bool isMultiple, int addValue)
	{
		yield return new WaitForSeconds(0.5f);
		shootEffect.SetActive(false);
		Proxy.generalProxy.isDrawing = false;
		heroModelItem.getHit();
		if(!isMultiple)
		{
			// A single draw adds one popup, unless the gained value is zero.
			if(addValue != 0)
			{
				hpGrid.addData(new GeneralHpItemVo(addValue));
			}
			Proxy.rewardTipProxy.show();
		}
		else
		{
			StartCoroutine(delayAdd(addValue));
			Proxy.slowRewardTipProxy.show();
		}
		// Cost and bar are refreshed only after the effect, with the bar tweened.
		redrawCost();
		redrawExp(true);
	}

	/// <summary>
	/// Splits the total into popups of normalValue each, 0.2 seconds apart, with the last one
	/// carrying the remainder. For addValue 25 and normalValue 10, the loop goes 15 → popup 10,
	/// then 5 → popup 10, then -5 → popup 5 (10 + -5), and ends.
	/// </summary>
	IEnumerator delayAdd(int addValue)
	{
		while(addValue > 0)
		{
			yield return new WaitForSeconds(0.2f);
			addValue -= Proxy.generalProxy.normalValue;
			if(addValue >= 0)
			{
				hpGrid.addData(new GeneralHpItemVo(Proxy.generalProxy.normalValue));
			}
			else
			{
				hpGrid.addData(new GeneralHpItemVo(Proxy.generalProxy.normalValue+addValue));
			}
		}
	}

	public void redraw()
	{
		redrawModel();
		redrawLuckGrid();
		redrawCost();
		redrawExp();
		redrawRed();
	}

	private void redrawModel()
	{
		heroModelItem.show(new HeroModelItemVo(120, 31), null);
	}

	public void redrawLuckGrid()
	{
		// The list is rebuilt from generalProxy.logList. If that is null or empty, the grid ends
		// up empty. ResetPosition returns the scroll view to its start after the contents change.
		luckList.Clear();
		List<protocol.CommonEventNoticeLog> infoList = Proxy.generalProxy.logList;
		if(infoList != null && infoList.Count > 0)
		{
			for(int i = 0; i < infoList.Count; i++)
			{
				luckList.Add(new GeneralLuckItemVo(infoList[i]));
			}

		}
		luckGrid.flushData();
		luckItems.ResetPosition();
	}

	public void redrawCost()
	{
		// Shows held amount over the cost of one draw, for example "5/1".
		labCost.text = string.Format("{0}/{1}", Model.userVo.getItemValue(Proxy.generalProxy.costItemType, 
		                                                                   Proxy.generalProxy.costItemId), Proxy.generalProxy.costItemNum);
	}

	private void redrawExp(bool bShowEffect = false)
	{
		// The bar shows totalValue minus specialValue as a fraction of totalValue. For total 1000
		// and special 250, the value is 750, the fill is 0.75 and the label shows 750.
		int totalValue = Proxy.generalProxy.totalValue;
		int value = totalValue - Proxy.generalProxy.specialValue;

		if(bShowEffect)
		{
			// isTween and duration are only set here, never cleared, so later calls keep whatever
			// tween state the last effect left.
			exp.isTween = true;
			exp.duration = 1f;
		}

		exp.setEndValue((float)value/totalValue);
		labExp.text = string.Format("剩余[faff74]{0}血量[-]", value);
	}

	private void redrawRed()
	{
		// The gift red dot uses the same condition as the add button. The exchange red dot needs
		// task 4003 takeable and the cost listed in task 4003's base data held.
		EventTaskBaseVo taskBaseVo = BaseData.EventTaskBaseMap[4003];
		giftRed.SetActive(Proxy.generalProxy.canTake(4001) || Proxy.generalProxy.canTake(4002));
		exchangeRed.SetActive(Proxy.generalProxy.canTake(4003) && 
		                      Proxy.userProxy.costItemEnough(taskBaseVo.MonType, taskBaseVo.MonId, taskBaseVo.MonNum, false));
	}

	private void updateRemainTime()
	{
		protocol.CommonFeatureTime featureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL);
		long now = Proxy.timeProxy.getTimestampNow();
		// The countdown text uses endTime minus now. Once endTime has passed, the proxy hides the
		// view and the object is destroyed.
		Txt_remainTime.text = Proxy.timeProxy.getTimeRemain(featureTime.endTime - now) + "后结束";
		if(featureTime.endTime <= now)
		{
			Proxy.generalProxy.hide();
			Destroy(gameObject);
		}
	}
}
