/*
 * Drives the luck draw screen: a card grid, a refresh button, a start button and a rarity bar. The
 * start button is free after a cooldown and otherwise costs item 11. Every state comes from
 * Proxy.luckProxy.luck and the LuckbaokuBaseMap entry with key 1, and redraw and redrawState
 * rebuild the widgets from them. Button handlers only send requests. Other code calls the public
 * redraw, showEffectRare, showSliderEffect and getUpPoint. While the start cost applies, a
 * one-second coroutine counts the countdown field down and turns the button free at zero.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuckView : ModuleBaseView {
	public BaseCostItem freshCostItem;
	public BaseCostItem startCostItem;
	public DataGroup cardGrid;
	public DataDynamic effectRares;
	public UISlider rareSlider;
	public UILabel labFreshFree;
	public UILabel labFreeTip;
	public UILabel labDrawTip;
	public UILabel labRare;
	public LuckPreviewPanel luckPreviewPanel;
	public LuckRarePanel luckRarePanel;
	public GameObject btnStart;
	public GameObject btnPreview;
	public GameObject btnBack;
	public GameObject btnTip;
	public GameObject btnRefresh;
	public GameObject btnSure;
	public GameObject startFree;
	public GameObject rareSliderEffect;
	public GameObject upPoint0;
	public GameObject upPoint1;
	public GameObject upPoint2;

	public List<LuckCardItemVo> cardList = new List<LuckCardItemVo>();
	/// <summary>
	/// Seconds until the free start, set in redrawStart and onClickStart and lowered by
	/// delayCountdown; a negative value means the start is free.
	/// </summary>
	private double countdown;
	/// <summary>
	/// Currency bar entries handed to userMoneyProxy on show: item 11, then diamonds, gold and
	/// coin.
	/// </summary>
	private List<CommonItem> showItems = new List<CommonItem>();
	private int luckSource = 11; // 机会道具为id11的道具

	// Awake is called when the script instance is being loaded.
	void Awake() {
		Utils.addUIItemComponent(this, new string[] { "startCostItem" }, "btnStart");
		Utils.addUIItemComponent(this, new string[] { "freshCostItem" }, "btnRefresh");
		Utils.addUIItemComponent(this, new string[] { "luckPreviewPanel", "luckRarePanel", "effectRares" });
		Utils.setUiItemWithSameName(this, new string[] { "labRare" }, "rare/rareSlider/thumb");
		Utils.setUiItemWithSameName(this, new string[] { "btnTip" }, "rule");
		Utils.setUiItemWithSameName(this, new string[] { "btnPreview", "rareSlider", "rareSliderEffect" }, "rare");
		Utils.setUiItemWithSameName(this, new string[] { "startFree" }, "btnStart");
		Utils.setUiItemWithSameName(this, new string[] { "labFreshFree" }, "btnRefresh");
        Utils.setUiItemWithSameName(this, new string[] { "upPoint0", "upPoint1", "upPoint2" }, "up");
        Utils.setUiItemWithSameName(this, new string[] { "cardGrid", "btnRefresh", "btnStart", "btnBack", "labFreeTip", "labDrawTip", "btnSure" });

		cardGrid.init(cardList, typeof(LuckCardItem));
		effectRares.init(typeof(LuckEffectRareItem));

		ITEM_TYPE[] showItemTypes = new ITEM_TYPE[] { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN };
		CommonItem luckCoffer = null;
		// Only the ITEM entry gets an id; the other three currencies are named by type alone.
		for (int i = 0; i < showItemTypes.Length; i++) {
			luckCoffer = new CommonItem();
			luckCoffer.ItemType = showItemTypes[i];
			if (luckCoffer.ItemType == ITEM_TYPE.ITEM) {
				luckCoffer.ItemId = this.luckSource;
			}
			this.showItems.Add(luckCoffer);
		}

		UIEventListener.Get(this.btnTip).onClick = this.onClickTip;
		UIEventListener.Get(this.btnPreview).onClick = this.onClickPreview;
		UIEventListener.Get(this.btnRefresh).onClick = this.onClickRefresh;
		UIEventListener.Get(this.btnStart).onClick = this.onClickStart;
		UIEventListener.Get(this.btnBack).onClick = this.onClickBack;
		UIEventListener.Get(this.btnSure).onClick = this.onClickSure;

		// Registered once for the object's lifetime; OnDestroy removes it.
		Model.eventManager.addEventListener(BaseEvent.LuckDrawFinish, this.onLuckDrawFinish);
	}

	private void onClickTip(GameObject go) {
		Proxy.introduceTipProxy.show(27);
	}

	private void onClickPreview(GameObject go) {
		new BaseRqst(MSG.LuckItemListConfig).send();
		this.luckPreviewPanel.show();
	}

	private void onClickRefresh(GameObject go) {
		CommonLuck luck = Proxy.luckProxy.luck;
		if (luck == null) {
			return;
		}
		// While status is true, the screen is in the draw-tip state with refresh and start hidden,
		// so taps are ignored.
		if (luck.status) {
			return;
		}

		LuckbaokuBaseVo luckbaokuBaseVo = BaseData.LuckbaokuBaseMap[1];
		// Free refreshes left are Gratis minus refreshTimes; e.g. Gratis 3 with 3 used gives 0, so
		// the diamond cost is checked before the request is sent.
		int leftTimes = luckbaokuBaseVo.Gratis - luck.refreshTimes;
		if (leftTimes <= 0 && !Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, luckbaokuBaseVo.Diam, true)) {
			return;
		}
		new BaseRqst(MSG.LuckRefresh).send();
	}

	private void onClickStart(GameObject go) {
        CommonLuck luck = Proxy.luckProxy.luck;
		if (luck == null) {
			return;
		}
		if (luck.status) {
			return;
		}

		LuckbaokuBaseVo luckbaokuBaseVo = BaseData.LuckbaokuBaseMap[1];
		//免费时间
		TimeSpan ts = Proxy.timeProxy.getTimeSpan(luck.freeUnix) + new TimeSpan(luckbaokuBaseVo.Time, 0, 0);
		// The result is the span from getTimeSpan(freeUnix) plus Time hours, in seconds; at zero
		// or above the start costs Spar of item 11, and below zero it is free.
		this.countdown = ts.TotalSeconds;
		if (this.countdown >= 0 && !Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, this.luckSource, luckbaokuBaseVo.Spar, true)) {
			return;
		}
		new BaseRqst(MSG.LuckStart).send();
	}

	private void onClickBack(GameObject go) {
		Proxy.luckProxy.hide();
	}

	private void onClickSure(GameObject go) {
		new BaseRqst(MSG.LuckInfo).send();
	}

	private void onLuckDrawFinish(GameEventArgs e) {
		this.btnSure.SetActive(true);
	}

	void OnDestroy() {
		Model.eventManager.removeEventListener(BaseEvent.LuckDrawFinish, this.onLuckDrawFinish);
	}

	public override void show() {
		base.show();
		// The slider effect starts hidden; showSliderEffect shows it for 0.8 seconds.
		this.rareSliderEffect.SetActive(false);
		Proxy.userMoneyProxy.show(new Vector3(-218, 292, 0), this.showItems);
		this.luckPreviewPanel.hide();
		this.luckRarePanel.hide();
		this.redraw();
	}

	public override void hide() {
		base.hide();
		this.effectRares.clearAll();
		Proxy.userMoneyProxy.hide();
		// Hiding destroys the view object, which runs OnDestroy and drops the draw-finish
		// listener.
		UnityEngine.Object.Destroy(this.gameObject);
	}

	/// <summary>
	/// Index 0 gives upPoint1 and index 1 gives upPoint0; 2 gives upPoint2, and any other value
	/// falls back to upPoint1.
	/// </summary>
	public Vector3 getUpPoint(int index) {
		GameObject upPoint = this.upPoint1;
		if (index == 0) {
			upPoint = this.upPoint1;
		} else if (index == 1) {
			upPoint = this.upPoint0;
		} else if (index == 2) {
			upPoint = this.upPoint2;
		}
		return upPoint.transform.position;
	}

	public void showEffectRare(Vector3 fromPosition) {
		effectRares.addData(new LuckEffectRareItemVo(fromPosition, this.rareSlider.transform.position));
	}

	public void showSliderEffect() {
		// Turning it off first restarts the effect when it is already showing.
		this.rareSliderEffect.SetActive(false);
		this.rareSliderEffect.SetActive(true);
		this.redrawRare();
		// This also stops a running countdown coroutine, which comes back only through the next
		// redrawStart.
		this.StopAllCoroutines();
		this.StartCoroutine(this.delayCloseSliderEffect());
	}

	private IEnumerator delayCloseSliderEffect() {
		yield return new WaitForSeconds(0.8f);
		this.rareSliderEffect.SetActive(false);
	}

	private void startCountdown() {
		this.redrawCountdown();
		// Stops any earlier countdown or slider-effect coroutine so a single coroutine drives the
		// view.
		this.StopAllCoroutines();
		this.StartCoroutine(this.delayCountdown());
	}

	private IEnumerator delayCountdown() {
		while (true) {
			yield return new WaitForSeconds(1f);
			// At zero the loop ends, and redrawStart recomputes the value from the clock, which
			// either shows the free start or begins a new countdown.
			this.countdown--;
			this.redrawCountdown();
			if (this.countdown <= 0) {
				this.redrawStart();
				this.redrawFreeTip();
				break;
			}
		}
	}

	public void redraw() {
		this.redrawState();
		this.redrawDrawTip();
		this.redrawCardGrid();
		this.redrawRare();
	}

	public void redrawState() {
		this.redrawRefresh();
		this.redrawStart();
		this.redrawFreeTip();
		this.redrawDrawTip();
		this.redrawSure();
	}

	private void redrawRefresh() {
		CommonLuck luck = Proxy.luckProxy.luck;
		if (luck == null) {
			return;
		}
		LuckbaokuBaseVo luckbaokuBaseVo = BaseData.LuckbaokuBaseMap[1];
		if (luck.status) {
			this.btnRefresh.SetActive(false);
		} else {
			this.btnRefresh.SetActive(true);

			//免费刷新
			int leftTimes = luckbaokuBaseVo.Gratis - luck.refreshTimes;
			// e.g. Gratis 3 and refreshTimes 1 shows "free 2" and clears the cost widget; at 0
			// left, the Diam cost is shown instead.
			if (leftTimes > 0) {
				this.labFreshFree.gameObject.SetActive(true);
				this.labFreshFree.text = string.Format("免费{0}", leftTimes);
				this.freshCostItem.updateData(null);
			} else {
				this.labFreshFree.gameObject.SetActive(false);
				this.freshCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, luckbaokuBaseVo.Diam));
			}
		}
	}

    private void redrawStart() {
        CommonLuck luck = Proxy.luckProxy.luck;
        if (luck == null) {
            return;
        }
        LuckbaokuBaseVo luckbaokuBaseVo = BaseData.LuckbaokuBaseMap[1];
        if (luck.status) {
            this.btnStart.SetActive(false);
        } else {
            this.btnStart.SetActive(true);

            //免费时间
            TimeSpan ts = Proxy.timeProxy.getTimeSpan(luck.freeUnix) + new TimeSpan(luckbaokuBaseVo.Time, 0, 0);
            this.countdown = ts.TotalSeconds;

            // A negative countdown shows the free marker with no cost; otherwise the item cost is
            // shown and the per-second countdown begins.
            if (this.countdown < 0) {
                this.startFree.SetActive(true);
                startCostItem.updateData(null);
            } else {
                CommonItem item = new CommonItem();
                item.ItemType = ITEM_TYPE.ITEM;
                item.ItemId = this.luckSource;
                item.ItemNum = luckbaokuBaseVo.Spar;
                this.startFree.SetActive(false);
                startCostItem.updateData(new BaseCostItemVo(item));
                this.startCountdown();
            }
        }
    }

    private void redrawFreeTip() {
        CommonLuck luck = Proxy.luckProxy.luck;
        if (luck == null) {
            return;
        }
        if (luck.status) {
            this.labFreeTip.gameObject.SetActive(false);
        } else {
            // The tip, which carries the countdown text, shows only while a cost still applies.
            if (this.countdown < 0) {
                this.labFreeTip.gameObject.SetActive(false);
            } else {
                this.labFreeTip.gameObject.SetActive(true);
            }
        }
    }

	public void redrawDrawTip() {
		CommonLuck luck = Proxy.luckProxy.luck;
		if (luck == null) {
			return;
		}
		if (luck.status) {
			this.labDrawTip.gameObject.SetActive(true);
			// currentCardUpIndex is zero-based, so index 0 reads as card 1.
			this.labDrawTip.text = string.Format("请抽取第{0}张", Proxy.luckProxy.currentCardUpIndex + 1);
		} else {
			this.labDrawTip.gameObject.SetActive(false);
		}
	}

	private void redrawCountdown() {
		TimeSpan ts = TimeSpan.FromSeconds(this.countdown);
		// Days are folded into hours so the clock reads hours:minutes:seconds; e.g. 93784 seconds
		// shows 26:03:04.
		this.labFreeTip.text = string.Format("{0:00}:{1:00}:{2:00}\n免费抽奖", ts.Days * 24 + ts.Hours, ts.Minutes, ts.Seconds);
	}

	public void redrawCardGrid() {
		this.cardList.Clear();
		CommonLuck luck = Proxy.luckProxy.luck;
		if (luck != null) {
			// Cards are rebuilt from scratch; with no luck data, the grid is flushed empty.
			for (int i = 0; i < luck.luckItemlist.Count; i++) {
				this.cardList.Add(new LuckCardItemVo(luck.luckItemlist[i]));
			}
		}
		this.cardGrid.flushData();
	}

	private void redrawRare() {
		CommonLuck luck = Proxy.luckProxy.luck;
		if (luck == null) {
			return;
		}
		this.labRare.text = luck.baoKuValue.ToString();
		// Float division gives the fill fraction; e.g. baoKuValue 30 against Value 120 sets 0.25.
		this.rareSlider.value = (float)luck.baoKuValue / (float)BaseData.LuckbaokuBaseMap[1].Value;
	}

	private void redrawSure() {
		// The sure button stays hidden until the LuckDrawFinish event turns it on.
		this.btnSure.SetActive(false);
	}
}
