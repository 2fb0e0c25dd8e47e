/*
 * Shows the lucky dial: a rotating light, the draw count, a prize grid and a log of recent wins. A
 * draw tap checks the feature window, the remaining count and isDraw, then requests a reward. The
 * proxy answers through startRoll, which spins luckWheelLight to the won slot. WheelLight reports
 * angles through onRollChange and completion through onRollEnd. onRollEnd clears isDraw, shows the
 * reward tip with a reset callback and requests fresh info.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class LuckWheelView : UIBaseView {
	public WheelLight luckWheelLight;
	public GameObject moveLight;
	public UILabel labCount;
	public GameObject btnDraw;
	public GameObject btnClose;
	public DataGroup rewardGrid;
	public DataGroup attrGrid;
    /// <summary>
    /// True from the draw request until the roll ends; it blocks new draws and closing, and
    /// startRoll ignores results while it is false.
    /// </summary>
    private bool isDraw;
	public List<LuckWheelRewardItemVo> rewardList = new List<LuckWheelRewardItemVo>();
	public List<BaseAttrItemVo> attrList = new List<BaseAttrItemVo>();

    void Awake() {
		Utils.setUiItemWithSameName(this, new string[] { "rewardGrid", "attrGrid", "labCount", "btnClose", "luckWheelLight" });
		Utils.setUiItemWithSameName(this, new string[] { "moveLight", "btnDraw" }, "luckWheelLight");
		this.rewardGrid.init(this.rewardList, typeof(LuckWheelRewardItem));
		this.attrGrid.init(this.attrList, typeof(BaseAttrItem));
		UIEventListener.Get(this.btnDraw).onClick = this.onClickDraw;
		UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
	}

	void OnEnable() {
		// Attached on enable and removed on disable, so a hidden view does not react to wheel
		// events.
		this.luckWheelLight.onRollChange += new WheelLight.RollChange(this.onRollChange);
		this.luckWheelLight.onRollEnd += new WheelLight.RollEnd(this.onRollEnd);
	}

	void OnDisable() {
		this.luckWheelLight.onRollChange -= new WheelLight.RollChange(this.onRollChange);
		this.luckWheelLight.onRollEnd -= new WheelLight.RollEnd(this.onRollEnd);
	}

	private void onRollChange(float value) {
		// The roll value is applied as a negative z rotation of the light.
		this.luckWheelLight.transform.eulerAngles = new Vector3(0, 0, -value);
	}

	private void onRollEnd() {
        isDraw = false;
        // reset runs only when the reward tip is closed, so the light stays on the won slot until
        // then.
        Proxy.rewardTipProxy.show(() => {
            reset();
        });
        new BaseRqst(MSG.LuckyDialInfo).send();
    }

    private void reset()
    {
        moveLight.SetActive(false);
        this.luckWheelLight.transform.eulerAngles = Vector3.zero;
    }

	private void onClickDraw(GameObject go) {
		if (!Proxy.luckWheelProxy.isInLuckWheel()) {
			Proxy.textTipProxy.addText("当前不在抽奖活动时间内，无法抽奖。");
			return;
		}
		LuckyDialInfoResponse luckyDialInfoResponse = Proxy.luckWheelProxy.luckyDialInfoResponse;
		// A count of zero or less offers the recharge tip instead of drawing.
		if (luckyDialInfoResponse.ingotNum <= 0) {
			Proxy.rechargeTipProxy.show("您当前的抽奖次数不足，是否前往充值？");
			return;
		}
        if (isDraw) {
            Proxy.textTipProxy.addText("正在抽奖中！");
            return;
        }
        // Set before sending so repeated taps during the request are refused.
        isDraw = true;
        new BaseRqst(MSG.LuckyDialReward).send();
    }

	private void onClickClose(GameObject go) {
        if (isDraw) {
            Proxy.textTipProxy.addText("正在抽奖中！");
            return;
        }
		this.hide();
	}

	public override void show() {
		base.show();
        isDraw = false;
		// The request goes out first, so redraw uses the stored state, and the info response
		// redraws again.
		new BaseRqst(MSG.LuckyDialInfo).send();
		this.redraw();
	}

	public override void hide() {
		// Hiding destroys the view object, and OnDisable then detaches the wheel handlers.
		Object.Destroy(this.gameObject);
	}

	public void startRoll(int id) {
        if (isDraw)
        {
            moveLight.SetActive(true);
            // Server ids are one-based and WheelLight takes a zero-based slot; e.g. id 3 rolls to
            // slot 2.
            this.luckWheelLight.startRoll(id - 1);
        }
	}

	public void redraw() {
		this.redrawCount();
		this.redrawRewardGrid();
		this.redrawAttrGrid();
	}

	private void redrawCount() {
		int count = 0;
		LuckyDialInfoResponse luckyDialInfoResponse = Proxy.luckWheelProxy.luckyDialInfoResponse;
		if (luckyDialInfoResponse != null) {
			count = luckyDialInfoResponse.ingotNum;
		}
		this.labCount.text = string.Format("当前可抽次数：{0}次", count);
	}

	private void redrawRewardGrid() {
		this.rewardList.Clear();
		LuckyDialInfoResponse luckyDialInfoResponse = Proxy.luckWheelProxy.luckyDialInfoResponse;
		if (luckyDialInfoResponse != null && luckyDialInfoResponse.luckDialItemList != null) {
			for (int i = 0; i < luckyDialInfoResponse.luckDialItemList.Count; i++) {
				this.rewardList.Add(new LuckWheelRewardItemVo(luckyDialInfoResponse.luckDialItemList[i]));
			}
		}
		this.rewardGrid.flushData();
	}

	private void redrawAttrGrid() {
		this.attrList.Clear();
		LuckyDialInfoResponse luckyDialInfoResponse = Proxy.luckWheelProxy.luckyDialInfoResponse;
		if (luckyDialInfoResponse != null && luckyDialInfoResponse.luckDialLogList != null) {
			for (int i = 0; i < luckyDialInfoResponse.luckDialLogList.Count; i++) {
				LuckDialLog luckDialLog = luckyDialInfoResponse.luckDialLogList[i];
				// Each log line reads as the item name, then X, then the count; e.g. a count of 5
				// gives the name followed by X5.
				string value = string.Format("{0}X{1}", Proxy.userProxy.getItemName(luckDialLog.item), luckDialLog.item.ItemNum);
				this.attrList.Add(new BaseAttrItemVo(luckDialLog.name, value, "abe1ed", "fff24f"));
			}
		}
		this.attrGrid.flushData();
	}
}
