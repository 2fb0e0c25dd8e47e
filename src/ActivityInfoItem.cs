/*
 * Renders one row in a list of activities and reacts to taps on it. updateData takes an
 * ActivityInfoItemVo and hides the row when the data is not one. It then picks the label colour,
 * background sprite and red-dot visibility by comparing the row's actId with the proxy's selection
 * for the current title tab (1 or 2). A click writes that actId into the proxy's selection for the
 * active tab. It then either requests condition data, raises a refresh event, or redraws the
 * limit-activity parts of the open view.
 */
using System;
using protocol;
using UnityEngine;

public class ActivityInfoItem : BaseItemRender {
	public UISprite bg;
	public UISprite icon;
	public UISprite redTip;
	public UILabel Label;
	public ActivityInfoItemVo vo;
	/// <summary>
	/// Guards init so the name lookup and click binding run once, although updateData calls init on
	/// every refresh.
	/// </summary>
	private bool isInit;

	protected virtual void init() {
		if (this.isInit) {
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "bg", "icon", "Label", "redTip" });
		UIEventListener.Get(this.gameObject).onClick = this.onClick;
	}
    
    private void onClick(GameObject go) {
		if (Proxy.luckyActivityProxy.selectedTitleId == 1) {
			Proxy.luckyActivityProxy.selectedId = vo.actId;
			// An actId equal to the count of commonLimitActions takes the event path instead of a
			// request; e.g. with 3 actions, actId 3 raises LevelAwardRefresh and any other id
			// sends ActionConditionListRqst.
			if (Proxy.luckyActivityProxy.selectedId == Model.luckyActivityVo.commonLimitActions.Count) {
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LevelAwardRefresh));
			} else {
				new ActionConditionListRqst(vo.actId).send();
			}
		} else if (Proxy.luckyActivityProxy.selectedTitleId == 2) {
			Proxy.luckyActivityProxy.selectedLimitActId = vo.actId;
			// The view may be absent or inactive, so its limit-activity widgets are redrawn only
			// while it is active in the hierarchy.
			if (Proxy.luckyActivityProxy.view != null && Proxy.luckyActivityProxy.view.gameObject.activeInHierarchy) {
				Proxy.luckyActivityProxy.view.updateLimitActivityBtn(false);
				Proxy.luckyActivityProxy.view.updateLimitActivityAdvertisingMap();
			}
		}
	}

	public override void updateData(object data) {
		base.updateData(data);
		this.init();
		vo = data as ActivityInfoItemVo;
		if (vo == null) {
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		this.Label.text = vo.name;
		bool selected = false;
		if (Proxy.luckyActivityProxy.selectedTitleId == 1) {
			selected = vo.actId == Proxy.luckyActivityProxy.selectedId;
		} else if (Proxy.luckyActivityProxy.selectedTitleId == 2) {
			selected = vo.actId == Proxy.luckyActivityProxy.selectedLimitActId;
		}
		this.Label.color = selected ? Utils.hexToColor("ab6900") : Utils.hexToColor("0053b1");
		this.icon.spriteName = string.Format("activity_{0}", vo.tag);
		this.bg.spriteName = selected ? "btnLight" : "btnDark";
		this.redTip.gameObject.SetActive(vo.redPoint);

		// Only the selected row on tab 1 writes the shared time label, so it shows that activity's
		// start and end month and day.
		if (Proxy.luckyActivityProxy.selectedTitleId == 1 && vo.actId == Proxy.luckyActivityProxy.selectedId) {
			DateTime starTime = Proxy.timeProxy.getDateTime(vo.starUnix);
			DateTime endTime = Proxy.timeProxy.getDateTime(vo.endUnix);
			Proxy.luckyActivityProxy.view.timeLabel.text = string.Format("{0}月{1}日至{2}月{3}日", starTime.Month, starTime.Day, endTime.Month, endTime.Day);
		}
	}
}
