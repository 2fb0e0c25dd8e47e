/*
 * Screen for the arrow draw. It shows the current window's dates, the prizes in that window's
 * group, the next draw cost and the player's stock of item 40. A start click checks the cost, the
 * stock and how near the time is to a window edge, then sends a draw request. ArrowProxy answers
 * by calling startDraw, which shows the up tween and then the down tween aimed at the won item.
 * When the down tween finishes, the reward tip shows and fresh info is requested. isDrawing blocks
 * start and back clicks while this runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class ArrowView : ModuleBaseView {
	public UILabel labTime;
	public GameObject btnStart;
	public GameObject btnGet;
	public GameObject btnPreview;
	public GameObject btnBack;

	public TweenPosition upEffect;
	public TweenPosition downEffect;

	public BaseCostItem getCostItem;
	public BaseCostItem baseCostItem;

	public DataGroup arrowGrid;

	public ArrowPreviewPanel arrowPreviewPanel;

	/// <summary>
	/// True from startDraw until the down tween finishes; show resets it.
	/// </summary>
	private bool isDrawing = false;

	/// <summary>
	/// Index of the current window, used as the prize group filter; redraw sets it.
	/// </summary>
	public int nGroup = 1;

	public List<ArrowItemVo> arrowList = new List<ArrowItemVo>();

	private void Awake(){
		Utils.addUIItemComponent(this, new string[]{"arrowPreviewPanel","getCostItem","baseCostItem"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"btnBack","upEffect","arrowGrid","downEffect","btnPreview", "labTime","btnStart","btnGet"}, string.Empty);
		
		arrowGrid.init(arrowList, typeof(ArrowItem));
		upEffect.onFinished.Add(new EventDelegate(onUpFinish));
		downEffect.onFinished.Add(new EventDelegate(onDownFinish));
		UIEventListener.Get(btnBack).onClick = onClickBack;
		UIEventListener.Get(btnPreview).onClick = onClickPreview;
		UIEventListener.Get(btnStart).onClick = onClickStart;
		UIEventListener.Get(btnGet).onClick = onClickGet;
		
		GameObject btnProbability = Utils.FindChild(transform,"Btn_probability").gameObject;
		UIEventListener.Get(btnProbability).onClick = (GameObject go)=>{
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			List<string> showList = new List<string>();
			showList.Add("每次必得奖励之一，已获得的不会重复获得");
			showList.AddRange(Utils.getNoPutBackLotteryProbabilityStrArr(Proxy.arrowProxy.arrowDrawInfoResponse.idList));
			Proxy.commonDesTipProxy.CommonDesTipArr = showList;
			Proxy.commonDesTipProxy.show();
		};
	}

	private void onUpFinish(){
		upEffect.gameObject.SetActive(false);
		downEffect.gameObject.SetActive(true);
	}

	private void onDownFinish(){
		downEffect.gameObject.SetActive(false);
		isDrawing = false;
		Proxy.rewardTipProxy.show();
		// Requests fresh info; ArrowProxy redraws the view when the reply arrives and the view is
		// active.
		new BaseRqst(MSG.ArrowDrawInfo).send();
	}

	private void onClickBack(GameObject go){
		if(isDrawing){
			Proxy.textTipProxy.addText("正在射箭！");
			return;
		}
		Proxy.arrowProxy.hide();
	}

	private void onClickPreview(GameObject go){
		arrowPreviewPanel.show();
	}

	private void onClickStart(GameObject go){
		if(isDrawing){
			Proxy.textTipProxy.addText("正在射箭！");
			return;
		}
		// 检查是否已经抽完了奖励
		ArrowDrawInfoResponse response = Proxy.arrowProxy.arrowDrawInfoResponse;
		// The cost is looked up by position, 12 minus the idList count plus 1. With 12 ids the key
		// is 1, and with 1 id it is 12. A missing key stops the draw with a tip.
		int costPos = 12 - response.idList.Count + 1;
		if(BaseData.NoPutBackCostBaseMap.ContainsKey(costPos) == false){
			Proxy.textTipProxy.addText("已经没有奖励了！");
			return;
		}

		int cost = BaseData.NoPutBackCostBaseMap[costPos].Cost;
		bool isEnough = Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM,40,cost,true);
		if(isEnough == false){
			return;
		}
		// Refuses a draw when now is within 5 of either edge of the current window. Outside every
		// window both lookups return 0, so the close difference is negative and the draw is
		// refused as well.
		if(Mathf.Min(Proxy.arrowProxy.getArrowCloseTime() - Proxy.timeProxy.getTimestampNow(), Proxy.timeProxy.getTimestampNow() - Proxy.arrowProxy.getArrowStartTime()) <= 5){
			Proxy.textTipProxy.addText("正在切换奖励，请稍后再试");
			return;
		}
		new BaseRqst(MSG.ArrowDraw).send();
	}

	private void onClickGet(GameObject go){
		Proxy.exchangeTipProxy.show(40);
	}

	private void OnEnable(){
		// Listeners are added here and removed in OnDisable, so item and timer events only reach
		// an active view.
		Model.eventManager.addEventListener(ITEM_TYPE.ITEM.ToString(),onItemUpdate);
		Model.eventManager.addEventListener(BaseEvent.Timing,onTiming);
	}
	
	private void OnDisable(){
		Model.eventManager.removeEventListener(ITEM_TYPE.ITEM.ToString(),onItemUpdate);
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}
	private void onItemUpdate(GameEventArgs e){
		redrawGetCost();
	}

	private void onTiming(GameEventArgs e)
	{
		// This is an equality test, so info is re-requested only on the Timing event whose current
		// timestamp is exactly the window start plus 3.
		if(Proxy.arrowProxy.getArrowStartTime() + 3 == Proxy.timeProxy.getTimestampNow()){
			new BaseRqst(MSG.ArrowDrawInfo).send();
		}
	}
	
	public override void show(){
		base.show();
		arrowPreviewPanel.hide();
		upEffect.gameObject.SetActive(false);
		downEffect.gameObject.SetActive(false);
		isDrawing = false;
		Proxy.userMoneyProxy.show();
		redraw();
	}
	
	public override void hide(){
		base.hide();
		Proxy.userMoneyProxy.hide();
	}
	public void startDraw(int lotteryId){
		isDrawing = true;
		upEffect.gameObject.SetActive(true);
		ArrowItem arrowItem = null;
		// Finds the grid view whose item id equals the won lotteryId; a later match overwrites an
		// earlier one.
		for (int i = 0; i < arrowGrid.views.Length; i++) {
			ArrowItem item = arrowGrid.views[i] as ArrowItem;
			if(item.arrowItemVo.id == lotteryId){
				arrowItem = item;
			}
		}
		// Converts the item's world position into the down tween's parent space, then sets the
		// tween to drop from 400 to 80 units above that point.
		Vector3 itemPosition = downEffect.transform.parent.InverseTransformPoint(arrowItem.container.transform.position);
		downEffect.from = itemPosition + new Vector3(0,400,0);
		downEffect.to = itemPosition + new Vector3(0,80,0);
	}

	public void redraw(){
		// With an empty ext, nGroup stays 0 and the label shows the whole feature period.
		nGroup = 0;
		CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.ARROW_DRAW);
		if(commonFeatureTime.ext != string.Empty){
			List<long> openDate = Proxy.arrowProxy.getOpenDataArr();
			for (int i = 0; i < openDate.Count-1; i++) {
				if(Proxy.timeProxy.getTimestampNow() >= openDate[i] && Proxy.timeProxy.getTimestampNow() <= openDate[i+1]){
					// The window index doubles as the prize group. With boundaries [begin, A, end]
					// and now between A and end, nGroup is 1.
					nGroup = i;
					DateTime beginTime = Proxy.timeProxy.getDateTime(openDate[i]);
					DateTime endTime = Proxy.timeProxy.getDateTime(openDate[i+1]);
					labTime.text = string.Format("活动时间：{0}.{1:00}.{2:00}至{3}.{4:00}.{5:00}",beginTime.Year,beginTime.Month,beginTime.Day,endTime.Year,endTime.Month,endTime.Day);
					break;
				}
			}
		}else{
			DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
			DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
			labTime.text = string.Format("活动时间：{0}.{1:00}.{2:00}至{3}.{4:00}.{5:00}",beginTime.Year,beginTime.Month,beginTime.Day,endTime.Year,endTime.Month,endTime.Day);
		}
		
		redrawArrowGrid();
		redrawCost();
		redrawGetCost();
	}
	private void redrawArrowGrid(){
		arrowList.Clear();
		// The grid stays empty until the first info response arrives.
		if(Proxy.arrowProxy.arrowDrawInfoResponse != null){
			foreach(var vo in BaseData.NoPutBackLotteryBaseMap){
				if(vo.Value.Group == nGroup){
					int id = vo.Key;
					arrowList.Add(new ArrowItemVo(id));
				}
			}
		}
		arrowGrid.flushData();
	}
	private void redrawCost(){
		BaseCostItemVo costVo = null;

		ArrowDrawInfoResponse response = Proxy.arrowProxy.arrowDrawInfoResponse;
		// Uses the same cost-position rule as onClickStart; with no matching key, the cost item
		// gets null.
		int costPos = 12 - response.idList.Count + 1;
		if(BaseData.NoPutBackCostBaseMap.ContainsKey(costPos)){
			costVo = new BaseCostItemVo(ITEM_TYPE.ITEM,40,
			                         BaseData.NoPutBackCostBaseMap[costPos].Cost);
		}
		baseCostItem.updateData(costVo);
	}
	private void redrawGetCost(){
		// Shows the player's own count of item 40 in cost-item form; onItemUpdate refreshes it.
		getCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.ITEM,40,
		                                       Model.userVo.getItemValue(ITEM_TYPE.ITEM,40)));
	}
}
