/*
 * Runs a lottery panel. Three grids are rebuilt from yearCelebrateProxy data and lottery config.
 * When draws remain and no animation is playing, the draw button sends the draw request. startDraw
 * then steps a highlight index through slots 1–12 via yearCelebrateProxy.showIndex, slowing each
 * step, and opens the reward tip when it stops. Close is refused while that animation plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class YearCelebrateView : UIBaseView {

	public UILabel labTip;
	public UILabel labRemain;
	public UILabel labTime;

	public GameObject btnDraw;

	public GameObject btnClose;

	public DataGroup drawGrid;
	public DataGroup rewardGrid;
	public DataGroup countGrid;

	private int remainCount;

	/// <summary>
	/// Seconds between highlight steps; startDraw resets it to 0.05 and each step adds 0.01.
	/// </summary>
	private float delayTime = 0.1f;

	private bool isShowDraw;
	private int drawCount;
	private int currentDrawCount;

	public List<YearCelebrateRewardItemVo> rewardList = new List<YearCelebrateRewardItemVo>();
	public List<YearCelebrateCountItemVo> countList = new List<YearCelebrateCountItemVo>();
	public List<YearCelebrateDrawItemVo> drawList = new List<YearCelebrateDrawItemVo> ();

	void Awake() {
		Utils.setUiItemWithSameName (this, new string[]{ "btnDraw", "drawGrid", "labRemain" }, "draw");
		Utils.setUiItemWithSameName (this, new string[]{ "countGrid" }, "count");
		Utils.setUiItemWithSameName (this, new string[]{ "rewardGrid", "labTip", "labTime", "btnClose" }, string.Empty);

		rewardGrid.init (rewardList, typeof(YearCelebrateRewardItem));
		countGrid.init (countList, typeof(YearCelebrateCountItem));
		drawGrid.init (drawList, typeof(YearCelebrateDrawItem));

		UIEventListener.Get (btnDraw).onClick = onClickDraw;
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	private void onClickDraw(GameObject go) {
		if (remainCount <= 0) {
			Proxy.textTipProxy.addText ("剩余次数不足！");
			return;
		}
		if (isShowDraw) {
			Proxy.textTipProxy.addText ("正在播放动画！");
			return;
		}
		redrawDrawGrid ();
		new BaseRqst (protocol.MSG.AnniversaryDrawAward).send ();
	}

	private void onClickClose(GameObject go) {
		if (isShowDraw) {
			Proxy.textTipProxy.addText ("正在播放动画！");
			return;
		}
		Proxy.yearCelebrateProxy.hide();
		GameObject.Destroy (gameObject);
	}

	public override void show() {
		base.show ();
		// Resets the index the animation writes (1–12), so a reopened view does not reuse an old
		// one.
		Proxy.yearCelebrateProxy.showIndex = 0;
		isShowDraw = false;
		redraw ();
	}

	public void startDraw(int drawId) {
		isShowDraw = true;
		delayTime = 0.05f;
		// Twelve extra steps make one full lap before stopping on drawId. For drawId 5, drawCount
		// is 17, and the last step writes (17-1)%12+1 = 5.
		drawCount = drawId + 12;
		currentDrawCount = 1;
		showDrawEffect ();
		StartCoroutine (delayShowDraw ());
	}

	private IEnumerator delayShowDraw() {
		while (true) {
			// A new WaitForSeconds is made each pass because delayTime grows: steps wait 0.05,
			// 0.06, 0.07 seconds and so on.
			yield return new WaitForSeconds (delayTime);
			currentDrawCount++;
			delayTime += 0.01f;
			// Ends after drawCount steps have been shown; the pass that exceeds the count shows
			// nothing.
			if (currentDrawCount > drawCount) {
				onShowDrawEnd ();
				break;
			}
			showDrawEffect ();
		}
	}

	private void onShowDrawEnd() {
		isShowDraw = false;
		Proxy.rewardTipProxy.show ();
	}

	private void showDrawEffect() {
		// Maps steps 1, 2, ... onto slots 1–12 cyclically, so step 13 gives slot 1 again.
		Proxy.yearCelebrateProxy.showIndex = (currentDrawCount - 1) % 12 + 1;
		redrawDrawGrid ();
	}

	public void redraw() {
		redrawRewardGrid ();
		redrawCountGrid ();
		redrawDrawGrid ();
		redrawRemain ();
		redrawTime ();
	}

	private void redrawRewardGrid() {
		rewardList.Clear ();
		// With no info response every grid stays empty, and redrawRemain sets remainCount to 0,
		// which blocks onClickDraw.
		if (Proxy.yearCelebrateProxy.anniversaryInfoResponse != null) {
			rewardList.Add (new YearCelebrateRewardItemVo (1));
			rewardList.Add (new YearCelebrateRewardItemVo (2));
		}
		rewardGrid.flushData ();
	}

	private void redrawCountGrid() {
		countList.Clear ();
		if (Proxy.yearCelebrateProxy.anniversaryInfoResponse != null) {
			countList.Add (new YearCelebrateCountItemVo (1));
			countList.Add (new YearCelebrateCountItemVo (2));
			countList.Add (new YearCelebrateCountItemVo (3));
		}
		countGrid.flushData ();
	}

	private void redrawDrawGrid() {
		drawList.Clear();
		if (Proxy.yearCelebrateProxy.anniversaryInfoResponse != null) {
			// One draw item per lottery config key, in the map's key order.
			foreach (int key in BaseData.TwoYearsLotteryBaseMap.Keys) {
				drawList.Add(new YearCelebrateDrawItemVo(key));
			}
		}
		drawGrid.flushData ();
	}

	public void redrawRemain() {
		remainCount = 0;
		if (Proxy.yearCelebrateProxy.anniversaryInfoResponse != null) {
			remainCount = Proxy.yearCelebrateProxy.anniversaryInfoResponse.drawNum;
		}
		labRemain.text = string.Format("剩余:{0}次", remainCount);
	}

	private void redrawTime() {
		labTime.text = Model.featureVo.getTime (protocol.FEATURE_TIME_KEY.ANNIVERSARY);
	}
}
