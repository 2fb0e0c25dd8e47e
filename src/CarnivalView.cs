/*
 * Draws the carnival event panel from the carnival proxy's state and the static tables: event
 * dates, draw cost, an egg grid, point progress per task, the login-task progress bar and the
 * exchange cost. redraw rebuilds every section. The grids were bound to rewardList and getList
 * once in Awake, so each redraw clears and refills those same lists before flushing. drawEgg plays
 * the break effect over the chosen egg and holds the proxy's drawing flag for 0.65 seconds, which
 * blocks clicks and closing, then shows the pending reward tip and redraws.
 */
using UnityEngine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class CarnivalView : UIBaseView
{
	/// <summary>
	/// Bound to rewardGrid in Awake, so it must be refilled in place, never replaced, for flushData
	/// to see changes.
	/// </summary>
	public List<CarnivalRewardItemVo> rewardList = new List<CarnivalRewardItemVo> ();
	public List<BaseAttrItemVo> getList = new List<BaseAttrItemVo> ();

	public UILabel labRewardCost;
	public UILabel labTime;
	public TweenLoopFill loginExp;

	public BaseCostItem exchangeCostItem;
	public UserMoneyItem carnivalMoneyItem;
	public CarnivalHornPanel carnivalHornPanel;

	public GameObject btnExchange;
	public GameObject btnLoginGet;
	public GameObject btnClose;
	public GameObject rewardEffect;  // 东西出现时出现的动画

	public DataGroup rewardGrid;
	public DataGroup getGrid;

	/// <summary>
	/// The spine instance is parented under rewardEffect, loaded once per view and reused for every
	/// break.
	/// </summary>
	private GameObject skeletonPrefab;
 

	#region 初始化

	private void Awake ()
	{
		// Binds fields to child objects by name; the last argument gives the parent path to search
		// under.
		Utils.addUIItemComponent (this, new string[] {
			"carnivalHornPanel"
		});

		Utils.addUIItemComponent (this, new string[] {
			"exchangeCostItem", "carnivalMoneyItem"
		}, "exchange");

		Utils.setUiItemWithSameName (this, new string[] {
			"rewardGrid", "labRewardCost", "rewardEffect"
		}, "reward");

		Utils.setUiItemWithSameName (this, new string[] {
			"loginExp"
		}, "loginGet/loginExp");

		Utils.setUiItemWithSameName (this, new string[] {
			"btnLoginGet"
		}, "loginGet");

		Utils.setUiItemWithSameName (this, new string[] {
			"getGrid"
		}, "get");

		Utils.setUiItemWithSameName (this, new string[] {
			"btnExchange"
		}, "exchange");

		Utils.setUiItemWithSameName (this, new string[] {
			"labTime", "btnClose"
		});


		rewardGrid.init (rewardList, typeof(CarnivalRewardItem));
		getGrid.init (getList, typeof(BaseAttrItem));

		UIEventListener.Get (btnLoginGet).onClick = onClickLoginGet;
		UIEventListener.Get (btnExchange).onClick = onClickExchange;
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	#endregion


	#region 按钮绑定事件

	// 领取登录奖励
	private void onClickLoginGet (GameObject go)
	{
		new EventTaskTakeRqst (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL, 2001, 0).send ();
	}

	// 背包兑换狂欢点数
	private void onClickExchange (GameObject go)
	{
		// The cost type, id and amount come from task 2005's config row and are checked first, so
		// no request is sent when the user is short.
		EventTaskBaseVo task = BaseData.EventTaskBaseMap [2005];
		if (!Proxy.userProxy.costItemEnough ((ITEM_TYPE)task.MonType, task.MonId, task.MonNum, true)) {
			return;
		}

		new EventTaskTakeRqst (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL, 2005, 0).send ();
	}

	// 关闭界面
	private void onClickClose (GameObject go)
	{
		if (Proxy.carnivalProxy.isDrawing) {
			Proxy.textTipProxy.addText ("正在播放动画！");
			return;
		}

		Proxy.carnivalProxy.hide ();
	}


	#endregion


	#region UI

	// 显示
	public override void show ()
	{
		base.show ();

		// Clears a flag that may have been left set, so a freshly shown panel accepts clicks.
		Proxy.carnivalProxy.isDrawing = false;
		carnivalHornPanel.show ();
		rewardEffect.SetActive (false);

		if (skeletonPrefab == null) {
			StartCoroutine (loadSpine ());
		}

		redraw ();
	}


	// 隐藏
	public override void hide ()
	{
		// Closing destroys the view object, so the spine and the grids are rebuilt on the next
		// open.
		Destroy (gameObject);
	}


	public IEnumerator loadSpine ()
	{
		yield return View.ui.loadSpine (20001, false);
		var ins = View.ui.getSpineAsset ("skeleton20001", 20001);
		// If the asset is missing, skeletonPrefab stays null and playRewardEffect does nothing.
		if (ins) {
			skeletonPrefab = Instantiate (ins) as GameObject;
			LoadUtils.setChildrenLayer (skeletonPrefab.transform, LayerMask.NameToLayer ("ui"));
			skeletonPrefab.transform.SetParent (rewardEffect.transform);
			skeletonPrefab.transform.localPosition = Vector3.zero;
			skeletonPrefab.transform.localEulerAngles = Vector3.zero;
			skeletonPrefab.transform.localScale = new Vector3 (1f, 1f, 1f);
			var uiPanel = skeletonPrefab.GetComponent<Renderer> ();
			uiPanel.sortingLayerID = SortingLayer.NameToID ("Default");
			uiPanel.sortingOrder = 36;
			skeletonPrefab.SetActive (true);
		}
	}

	void playRewardEffect ()
	{
		if (skeletonPrefab == null) {
			return;
		}

		var skeletonAnimation = skeletonPrefab.GetComponent<SkeletonAnimation> ();
		skeletonAnimation.state.ClearTracks ();
		skeletonAnimation.state.SetAnimation (0, "animation", true);
	}



	public void drawEgg (int pos)
	{
		Proxy.carnivalProxy.isDrawing = true;

		Vector3 pos2 = Vector3.zero;
		// Each grid item whose position matches is hidden and its world position taken; if none
		// matches, the effect stays at the world origin.
		for (int i = 0; i < rewardGrid.views.Length; i++) {
			CarnivalRewardItem item = rewardGrid.views [i] as CarnivalRewardItem;
			if (item.carnivalRewardItemVo.pos == pos) {
				pos2 = item.transform.position;
				item.showBreak ();
			}
		}

		rewardEffect.transform.position = pos2;
		// After the effect is placed on the egg, it is moved 25 units down in its parent's local
		// space.
		rewardEffect.transform.localPosition += new Vector3 (0, -25, 0);
		rewardEffect.SetActive (true);
		playRewardEffect ();

		StartCoroutine (delayEnd ());
	}

	IEnumerator delayEnd ()
	{
		// A fixed 0.65 seconds, whatever the length of the spine clip; the drawing flag stays set
		// for this long.
		yield return new WaitForSeconds (0.65f);
		rewardEffect.SetActive (false);
		Proxy.carnivalProxy.isDrawing = false;
		Proxy.rewardTipProxy.show ();
		redraw ();
	}


	// 刷新UI
	public void redraw ()
	{
		redrawTime ();
		redrawRewardCost ();
		redrawRewardGrid ();
		redrawGetGrid ();
		redrawLoginGet ();
		redrawExchange ();
	}



	// 活动时间
	private void redrawTime ()
	{
		CommonFeatureTime carnivalTime = Model.featureVo.getCommonFeatureTime (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL);
		DateTime beginTime = Proxy.timeProxy.getDateTime (carnivalTime.beginTime);
		DateTime endTime = Proxy.timeProxy.getDateTime (carnivalTime.endTime);
		labTime.text = string.Format ("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
	}

	// 抽取消耗
	private void redrawRewardCost ()
	{
		labRewardCost.text = string.Format ("{0}/1", Model.userVo.getItemValue (ITEM_TYPE.ITEM, 45));
	}

	// 抽取奖励列表
	private void redrawRewardGrid ()
	{
		rewardList.Clear ();

		// Positions are numbered from 1, one per type-2 drop, in the drop table's enumeration
		// order. With five such drops the eggs are 1 to 5, and each is matched against the proxy's
		// got list.
		int pos = 1;
		foreach (DropBaseVo drop in BaseData.DropBaseMap.Values) {
			if (drop.Type == 2) {
				rewardList.Add (new CarnivalRewardItemVo (pos++));
			}
		}

		rewardGrid.flushData ();
	}

	// 狂欢点数获得列表
	private void redrawGetGrid ()
	{
		getList.Clear ();
		List<int> taskIdArr = new List<int>{ 2002, 2003, 2004 };
		for (int i = 0; i < taskIdArr.Count; i++) {
			int taskId = taskIdArr [i];
			EventTaskBaseVo task = BaseData.EventTaskBaseMap [taskId];

			CommonEventTask commonEventTask = Proxy.carnivalProxy.getCommonEventTask (taskId);
			// Shows the taken count over the task limit, for example 0/3 when the server sent no
			// entry for the task.
			string result = string.Format ("{0}/{1}", commonEventTask != null ? commonEventTask.takeNum : 0, task.Limit);

			getList.Add (new BaseAttrItemVo (task.dsc, result, "#46354d", "#008a0d"));
		}


		getGrid.flushData ();
	}

	// 登录领取
	private void redrawLoginGet ()
	{
		EventTaskBaseVo task = BaseData.EventTaskBaseMap [2001];
		bool btnLoginGetState = false;
		int takeNum = 0;
		int exp = task.Limit;
		CommonEventTask commonEventTask = Proxy.carnivalProxy.getCommonEventTask (2001);
		if (commonEventTask != null) {
			// The button shows only when completions exceed takes, for example conNum 2 with
			// takeNum 1.
			btnLoginGetState = commonEventTask.conNum > commonEventTask.takeNum;
			takeNum = commonEventTask.takeNum;
		}

		btnLoginGet.SetActive (btnLoginGetState);

		float fromFirstPos = 0.058f;
		float offset = 0.157f;
		// The fill fraction is 0 when nothing has been taken; otherwise it is 0.058 for the first
		// mark plus 0.157 per further take. For takeNum 3: 0.058 + 2 × 0.157 = 0.372.
		float endValue = takeNum == 0 ? 0 : fromFirstPos + (takeNum - 1) * offset;
		loginExp.setEndValue (endValue, true);
	}


	// 兑换点数
	private void redrawExchange ()
	{
		EventTaskBaseVo task = BaseData.EventTaskBaseMap [2005];
		exchangeCostItem.updateData (new BaseCostItemVo ((ITEM_TYPE)task.MonType, task.MonId, task.MonNum, Utils.hexToColor ("008a0d")));
		carnivalMoneyItem.updateData (new UserMoneyItemVo ((ITEM_TYPE)task.MonType, task.MonId));
	}

	#endregion
}
