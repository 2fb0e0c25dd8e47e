/*
 * Drives the screen for the CHINESE_NEW_YEAR_45 activity. It wires the buttons that send single
 * draws, ten-draws and task claims, and repaints its labels from the state held in
 * Proxy.welcomThegodProxy. The proxy calls show, showDraw, showAdd, redrawCost and
 * updateGetBtnStatus as server replies arrive; the layer only reads the proxy's fields and sets
 * its isDrawing flag. A single draw spins the reward wheel through WheelLight, whose onRollChange
 * callback scrolls the grid and whose onRollEnd clears isDrawing and opens the reward tip. init
 * runs once and must come before any redraw, because it looks up every widget the other methods
 * use.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class WelcomThegodLayer : UIBaseView {
	/// <summary>
	/// Guards init so that listeners and click handlers are attached only once per instance.
	/// </summary>
	private  bool bInit;

	/// <summary>
	/// 奖励滚动
	/// </summary>
	public ScrollViewReset rewardItems;
	/// <summary>
	/// 列表
	/// </summary>
	public DataGroup rewardGrid;

	/// <summary>
	/// Backing list for rewardGrid. redrawRewardGrid clears and refills it in place, so the grid
	/// keeps the same list reference it was given in init.
	/// </summary>
	public List<RewardItemVo> rewardList = new List<RewardItemVo>();

	private WheelLight wheelLight;
	private UIPanel uiPanel;
	
	//活动信息
	public LimitActivityCommonNoticBarPanel WelcomThegodHornPanel;
	/// <summary>
	/// 活动时间
	/// </summary>
	private UILabel Txt_time;
	
	public UILabel labGoodfeel;
	public UISprite goodfeelExp;
	
	private UILabel Txt_propNum;
	
	private DataDynamic addGrid;
	
	private UILabel Txt_task1;
	private UILabel Txt_task2;
	private UIButton Btn_getTask1;
	private UIButton Btn_getTask2;
	
	private RewardItem finalRewardItem;
    /// <summary>
    /// Threshold above which a single draw's gain is shown as a crit row in addGrid; it is parsed
    /// at the end of init.
    /// </summary>
    private int addValueBase;

	private void init()
	{
		if(bInit)
		{
			return;
		}
		bInit = true;
		UIButton btnClose = Utils.FindChildByType<UIButton> (transform, "btnClose");
		// Closing is refused while a draw animation runs. Otherwise the wheel and exchange
		// listeners added in init are removed before the object is destroyed, so no later callback
		// reaches the destroyed layer.
		UIEventListener.Get (btnClose.gameObject).onClick = delegate(GameObject go) {
			if(Proxy.welcomThegodProxy.isDrawing)
			{
				Proxy.textTipProxy.addText("正在播放动画");
				return ;
			}
			wheelLight.onRollChange -= onRollChange;
			wheelLight.onRollEnd -= onRollEnd;

			Model.eventManager.removeEventListener (BaseEvent.ExchangeFinish, onExchangeFinish);

			Proxy.welcomThegodProxy.hide();
			UnityEngine.Object.Destroy(gameObject);
		};

		WelcomThegodHornPanel = Utils.FindChild(transform, "WelcomThegodHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
		Txt_time = Utils.FindChildByType<UILabel> (transform, "Txt_time");

		UIButton btnNotice = Utils.FindChildByType<UIButton> (transform, "btnNotice");
		UIEventListener.Get (btnNotice.gameObject).onClick = delegate(GameObject go) {
			if(Proxy.welcomThegodProxy.isDrawing)
			{
				Proxy.textTipProxy.addText("正在播放动画");
				return ;
			}
			// One draw needs 1 of item 106; if the check fails, no request is sent.
			if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 106, 1, true))
			{
				return ;
			}
			new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45, false, 0, 0).send();
		};
		
		UIButton btnNoticeTen = Utils.FindChildByType<UIButton> (transform, "btnNoticeTen");
		UIEventListener.Get (btnNoticeTen.gameObject).onClick = delegate(GameObject go) {
			if(Proxy.welcomThegodProxy.isDrawing)
			{
				Proxy.textTipProxy.addText("正在播放动画");
				return ;
			}
			// Ten draws need 10 of item 106 and send the request with its multi flag true, which
			// makes the proxy skip the wheel animation.
			if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 106, 10, true))
			{
				return ;
			}
			
			new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45, true, 0, 0).send();
		};
		Utils.setUiItemWithSameName (this, new string[] { "goodfeelExp", "labGoodfeel" }, "goodfeel");
		Txt_propNum = Utils.FindChildByType<UILabel> (transform, "Txt_propNum");
		
		UIButton Btn_addPropNum = Utils.FindChildByType<UIButton> (transform, "Btn_addPropNum");
		UIEventListener.Get (Btn_addPropNum.gameObject).onClick = delegate (GameObject go) {
			Proxy.exchangeTipProxy.show(106);
		};
		
		addGrid = Utils.FindChildByType<DataDynamic> (transform, "addGrid");
		// Rows of this grid are LimitActivityCommonAddItem views, fed one at a time by showAdd.
		addGrid.init (typeof(LimitActivityCommonAddItem));
		
		UIButton Btn_propility =  Utils.FindChildByType<UIButton> (transform, "Btn_propility");
		UIEventListener.Get (Btn_propility.gameObject).onClick = delegate(GameObject go) {
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			// Uses the list the proxy built from type 23 drop entries when it was constructed.
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.welcomThegodProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
		
		// These lookups run before rewardGrid.init and the WheelLight lookups below, which use the
		// fields they fill.
		Utils.setUiItemWithSameName (this, new string[]{"rewardGrid"}, "rewardItems");
		Utils.setUiItemWithSameName (this, new string[]{ "rewardItems" }, string.Empty);
		rewardGrid.init (rewardList, typeof(RewardItem));
		
		wheelLight = rewardItems.GetComponent<WheelLight>();
		uiPanel = rewardItems.GetComponent<UIPanel>();
		// Paired with the removals in the close handler.
		wheelLight.onRollChange += onRollChange;
		wheelLight.onRollEnd += onRollEnd;

		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, onExchangeFinish);
		
		//任务
		UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel> (transform, "Txt_taskDesc1");
		// Task descriptions are set once from the base table; the progress counts beside them are
		// refreshed in show.
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap [23001].dsc;
		UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel> (transform, "Txt_taskDesc2");
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap [23002].dsc;

		Txt_task1 = Utils.FindChildByType<UILabel> (Txt_taskDesc1.transform, "Txt_task1");
		Txt_task2 = Utils.FindChildByType<UILabel> (Txt_taskDesc2.transform, "Txt_task2");
		Btn_getTask1 = Utils.FindChildByType<UIButton> (Txt_taskDesc1.transform, "Btn_getTask1");
		Btn_getTask2 = Utils.FindChildByType<UIButton> (Txt_taskDesc2.transform, "Btn_getTask2");
		// Each claim button sends its own task id; the proxy's onEventTaskTake then raises takeNum
		// and calls updateGetBtnStatus.
		UIEventListener.Get (Btn_getTask1.gameObject).onClick = delegate(GameObject go) {
			new EventTaskTakeRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45, 23001, 0).send();
		};
		UIEventListener.Get (Btn_getTask2.gameObject).onClick = delegate(GameObject go) {
			new EventTaskTakeRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45, 23002, 0).send();
		};

		finalRewardItem = Utils.FindChild(rewardItems.transform, "finalRewardItem").gameObject.AddComponent<RewardItem>();
		// Hidden at start, and hidden again on each showDraw.
		finalRewardItem.gameObject.SetActive (false);

        // Takes the second comma field of the first semicolon entry in type 23's SpecialChances.
        // For "1,3;2,5" the entry is "1,3" and the base is 3.
        addValueBase = int.Parse(BaseData.EventTypeBaseMap[23].SpecialChances.Split(';')[0].Split(',')[1]);
    }

	private void onExchangeFinish(GameEventArgs e)
	{
		redrawCost ();
	}

	private void onRollChange(float value)
	{
		// Clip offset and position move by opposite amounts of the same value. For value 100, the
		// offset x is 100 and the local x is -100 + 112 = 12.
		uiPanel.clipOffset = new Vector2 (value, 0);
		rewardItems.transform.localPosition = new Vector3 (-value + 112, -199, 0);
	}
	private void onRollEnd() {
		// Ends the lock set in showDraw and opens the reward tip that the proxy filled before the
		// roll began.
		Proxy.welcomThegodProxy.isDrawing = false;
		Proxy.rewardTipProxy.show ();
	}
	
	public override void show() {
		// init must run first because the steps below use the widgets it finds.
		init ();
		base.show();

		// The draw lock is reset each time the view opens, so a leftover true cannot block the
		// buttons.
		Proxy.welcomThegodProxy.isDrawing = false;
		redraw ();

		// Shows progress as conNum/Limit, for example 2/5. The proxy's onEventDataInfo fills keys
		// 23001 and 23002 before it calls show.
		Txt_task1.text = Proxy.welcomThegodProxy.list [23001].conNum + "/" + BaseData.EventTaskBaseMap [23001].Limit;
		Txt_task2.text = Proxy.welcomThegodProxy.list [23002].conNum + "/" + BaseData.EventTaskBaseMap [23002].Limit;
		updateGetBtnStatus();

		WelcomThegodHornPanel.show(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45);


	}

	public void showAdd(int addValue, bool bMult) {
		// A zero or negative gain adds no row.
		if (addValue <= 0) {
			return;
		}

        // Multi-draw rows are never flagged. A single-draw row is flagged when the gain exceeds
        // addValueBase: with a base of 1, a gain of 3 is flagged and a gain of 1 is not.
        addGrid.addData(bMult ? new LimitActivityCommonAddItemVo(addValue, false) : new LimitActivityCommonAddItemVo(addValue, addValue > addValueBase));
		redrawGoodFeel ();
	}
	
	/// <summary>
	/// Adds count rows 0.2 s apart; the first critCount rows carry 3 and are flagged, the rest
	/// carry 1. With count 4 and critCount 1, the rows are 3, 1, 1, 1.
	/// </summary>
	private IEnumerator delayAdd(int count, int critCount) {
		for (int i = 0; i < count; i++) {
			yield return new WaitForSeconds (0.2f);
			int realAddValue = i < critCount ? 3 : 1;
			addGrid.addData (new LimitActivityCommonAddItemVo (realAddValue, i < critCount));
		}
	}
	
	public void showDraw(int drawId) {
		// Set before the roll starts and cleared by onRollEnd; until then, the close and draw
		// buttons refuse input.
		Proxy.welcomThegodProxy.isDrawing = true;

		// Rebuilding the grid also sets circleValue and resets rewardItems before startRoll runs.
		redrawRewardGrid ();
		wheelLight.startRoll(drawId);


		finalRewardItem.gameObject.SetActive (false);
	}

	public void redraw()  {
		redrawRewardGrid ();
		redrawTime ();
		redrawGoodFeel ();
		redrawCost ();
	}
	
	private void redrawRewardGrid()
	{
		rewardList.Clear ();
		// Keeps only drop entries of type 23, each shown with its ItemNumMin as the count; the
		// order follows the dictionary's enumeration.
		foreach(DropBaseVo dropBaseVo in BaseData.DropBaseMap.Values)
		{
			if(dropBaseVo.Type == 23)
			{
				rewardList.Add(new RewardItemVo((ITEM_TYPE)dropBaseVo.ItemType, dropBaseVo.ItemId, dropBaseVo.ItemNumMin));
			}
		}
		wheelLight.circleValue = 1079;
		rewardGrid.flushData ();
		rewardItems.reset ();
	}

	
	private void redrawTime()
	{
		CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime (FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45);
		DateTime beginDate = Proxy.timeProxy.getDateTime (commonFeatureTime.beginTime);
		DateTime endDate = Proxy.timeProxy.getDateTime (commonFeatureTime.endTime);
		// The 00 format pads month and day to two digits, so month 3 prints as 03.
		Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginDate.Year, beginDate.Month, beginDate.Day, endDate.Year, endDate.Month, endDate.Day);
	}

	private void redrawGoodFeel()
	{
		labGoodfeel.text = Proxy.welcomThegodProxy.specialValue + "/" + Proxy.welcomThegodProxy.TotalValue;
		// Multiplying by 1f makes the division floating point: 30 of 100 gives 0.3 rather than
		// integer 0.
		goodfeelExp.fillAmount = 1f * Proxy.welcomThegodProxy.specialValue / Proxy.welcomThegodProxy.TotalValue;
	}

	public void redrawCost()
	{
		Txt_propNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 106).ToString();
	}

	public void updateGetBtnStatus()
	{
		// Both buttons start disabled with their disable label showing; each is switched back only
		// when its task has unclaimed completions.
		Btn_getTask1.isEnabled = false;
		Btn_getTask2.isEnabled = false;
		UILabel normal_UILabel_1 = Utils.FindChildByType<UILabel> (Btn_getTask1.transform, "normal");
		normal_UILabel_1.gameObject.SetActive (false);
		UILabel disable_UILabel_1 = Utils.FindChildByType<UILabel> (Btn_getTask1.transform, "disable");
		disable_UILabel_1.gameObject.SetActive (true);
		UILabel normal_UILabel_2 = Utils.FindChildByType<UILabel> (Btn_getTask2.transform, "normal");
		normal_UILabel_2.gameObject.SetActive (false);
		UILabel disable_UILabel_2 = Utils.FindChildByType<UILabel> (Btn_getTask2.transform, "disable");
		disable_UILabel_2.gameObject.SetActive (true);
		if (Proxy.welcomThegodProxy.list [23001].takeNum < Proxy.welcomThegodProxy.list [23001].conNum) {
			disable_UILabel_1.gameObject.SetActive (false);
			normal_UILabel_1.gameObject.SetActive (true);
			// The count is completions minus claims: with conNum 5 and takeNum 2, the button reads
			// 3.
			normal_UILabel_1.text = string.Format ("领取({0})", Proxy.welcomThegodProxy.list [23001].conNum - Proxy.welcomThegodProxy.list [23001].takeNum);
			Btn_getTask1.isEnabled = true;
		}
		if (Proxy.welcomThegodProxy.list [23002].takeNum < Proxy.welcomThegodProxy.list [23002].conNum) {
			disable_UILabel_2.gameObject.SetActive (false);
			normal_UILabel_2.gameObject.SetActive (true);
			normal_UILabel_2.text = string.Format ("领取({0})", Proxy.welcomThegodProxy.list [23002].conNum - Proxy.welcomThegodProxy.list [23002].takeNum);
			Btn_getTask2.isEnabled = true;
		}
	}
}
