/*
 * Drives the SEARCH_NOTICE feature screen. Awake binds child widgets, grids and button handlers
 * once, and show fills every label from LookForPersonProxy, BaseData and Model.userVo, then asks
 * the server for the notice log. The proxy owns the state: progress value, task counters, which of
 * its two skins is displayed, and the log. After server replies it calls this layer's public
 * update methods, each of which rereads proxy and user data, so they can run in any order. Buttons
 * check costs with costItemEnough and send requests; results return through the proxy. While
 * enabled, every 20th Timing event re-requests the log.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class LookForPersonLayer : UIBaseView {
	public GameObject btnClose;
	public GameObject btnExchange;
	public GameObject Panel_exp;
	public GameObject Img_skinClip;//立刻招募/碎片兑换
	public GameObject Btn_exchangeSkin;
	public GameObject Btn_exchangeWine1;
	public GameObject Btn_exchangeWine2;
	public GameObject Btn_exchangeWine3;
	public GameObject Btn_draw;
	
	public UISprite Img_timeBg;
	public UISprite Img_person;
	public UISprite Img_taskHadFinish1;
	public UISprite Img_taskHadFinish2;
	public UISprite Img_taskHadFinish3;
	public UISprite Img_taskHadFinish4;
	public UISprite Txt_exchange;
	public UISprite Img_wineBg;
	public UISprite Img_skinRedpoint;//碎片兑换界面，兑换立刻招募按钮是否有红点
	public UISprite Img_hadGet;//已获得
	public UILabel Txt_time;
	public UILabel Txt_personName;
	public UILabel labExp;
	public UILabel Txt_skinClipNum;
	public UILabel Txt_exchangeSkinNeedNum;
	public UILabel Txt_taskDesc1;
	public UILabel Txt_taskDesc2;
	public UILabel Txt_taskDesc3;
	public UILabel Txt_taskDesc4;
	public UILabel Txt_task1;
	public UILabel Txt_task2;
	public UILabel Txt_task3;
	public UILabel Txt_task4;
	public UILabel Txt_infoScore;
	public UILabel Txt_needWineNum;
	public UILabel Txt_needInfoScore;
	public UILabel Txt_needSilver;
	public UILabel Txt_needDiam;
	public UILabel tip;
	public UILabel Txt_infoTip;
	public TweenLoopFill exp;
	public DataDynamic hpGrid;
	/// <summary>
	/// This is the same list instance given to luckGrid.init in Awake; redrawLuckGrid clears and
	/// refills it in place and then flushes the grid, so it should stay this one instance.
	/// </summary>
	public List<LookForPersonLuckItemVo> luckList = new List<LookForPersonLuckItemVo>();
	public DataGroup luckGrid;
	public UIScrollView luckItems;
	public DataDynamic effectRares;
	/// <summary>
	/// Counts Timing events since the last log request; show resets it to 0 and delayRqstLog wraps
	/// it back to 0 at 20.
	/// </summary>
	int currentTime;
	void Awake(){
		// The second argument of each setUiItemWithSameName call is the child path the listed
		// fields sit under, empty for the layer root; the grid fields have to be bound here before
		// their init calls below.
		Utils.addUIItemComponent (this, new string[]{"effectRares"}, "Panel_effectRares");
		Utils.setUiItemWithSameName (this, new string[]{"btnClose","btnExchange","Img_timeBg","Panel_exp","Img_skinClip",
			"Txt_taskDesc1","Txt_taskDesc2","Txt_taskDesc3","Txt_taskDesc4"
			,"Btn_exchangeWine1","Btn_exchangeWine2","Btn_exchangeWine3","Btn_draw"
			,"luckItems","Img_wineBg","Txt_infoTip"}, string.Empty);

		Utils.setUiItemWithSameName (this, new string[]{"Txt_time"},"Img_timeBg");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_personName"},"Img_personBg");
		Utils.setUiItemWithSameName (this, new string[]{"Img_person"},"Img_personBg/Panel_person");
		Utils.setUiItemWithSameName (this, new string[]{"labExp","exp","tip"},"Panel_exp");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_skinClipNum"},"Img_skinClip");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_exchangeSkinNeedNum"},"Img_skinClip/Btn_exchangeSkin");
		Utils.setUiItemWithSameName (this, new string[]{"Btn_exchangeSkin"},"Img_skinClip");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_exchange","Img_skinRedpoint"},"btnExchange");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_task1","Img_taskHadFinish1"},"Txt_taskDesc1");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_task2","Img_taskHadFinish2"},"Txt_taskDesc2");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_task3","Img_taskHadFinish3"},"Txt_taskDesc3");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_task4","Img_taskHadFinish4"},"Txt_taskDesc4");
		
		Utils.setUiItemWithSameName (this, new string[]{"Txt_infoScore"},"Img_infoScoreBg");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_needWineNum"},"Img_wineBg");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_needInfoScore"},"Img_needInfoScoreBg");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_needSilver"},"Img_needSilverBg");
		Utils.setUiItemWithSameName (this, new string[]{"Txt_needDiam"},"Img_needDiamBg");
		Utils.setUiItemWithSameName (this, new string[]{"hpGrid","Img_hadGet"},"Panel_infoBg");

		Utils.setUiItemWithSameName (this, new string[]{"luckGrid"},"luckItems");

		// Each grid is given the renderer type it creates per data item: hpGrid gets one per
		// playDrawEffect call, luckGrid one per luckList entry, and effectRares one per
		// showEffectRare call.
		hpGrid.init (typeof(LookForPersonHpItem));
		luckGrid.init (luckList, typeof(LookForPersonLuckItem));
		effectRares.init (typeof(LuckEffectRareItem));



		UIEventListener.Get (btnClose).onClick = onClickClose;
		UIEventListener.Get (btnExchange).onClick = onClickExchange;
		UIEventListener.Get (Btn_exchangeSkin).onClick = onClickExchangeSkin;
		UIEventListener.Get (Btn_exchangeWine1).onClick = onClickExchangeWine1;
		UIEventListener.Get (Btn_exchangeWine2).onClick = onClickExchangeWine2;
		UIEventListener.Get (Btn_exchangeWine3).onClick = onClickExchangeWine3;
		UIEventListener.Get (Btn_draw).onClick = onClickDraw;
	}
	void onClickClose (GameObject go) {
		Proxy.lookForPersonProxy.hide ();
	}
	void onClickExchange (GameObject go) {
		// Flips 1 to 2 and 2 to 1; any other value also becomes 1. The button sprite, portrait,
		// red point and owned sign are then redrawn for the new index, the sprite with the same
		// rule show uses.
		Proxy.lookForPersonProxy.heroOrSkinIndex = Proxy.lookForPersonProxy.heroOrSkinIndex == 1 ? 2 : 1;
		Txt_exchange.spriteName = Proxy.lookForPersonProxy.heroOrSkinIndex == 1 ? "Txt_exchangeSkin_LookForPersonLayer" : "Txt_exchangeHero_LookForPersonLayer";
		updateHeroOrSkin ();
		updateSkinBtnRedpoint ();
		updateHadGetSign ();
	}
	void onClickExchangeSkin (GameObject go) {
		// Each exchange handler reads the cost type, id and amount of its config task, returns
		// when costItemEnough (called with true as last argument) reports too little, and
		// otherwise sends an EventTaskTakeRqst for that task id. The proxy's onEventTaskTake
		// applies the reply and refreshes only the labels that task affects.
		EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap [5008];
		if (!Proxy.userProxy.costItemEnough (eventTaskBaseVo.MonType, eventTaskBaseVo.MonId, eventTaskBaseVo.MonNum, true)) {
			return;
		}
		new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE, 5008, 0).send ();
	}
	void onClickExchangeWine1 (GameObject go) {
		EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap [5005];
		if (!Proxy.userProxy.costItemEnough (eventTaskBaseVo.MonType, eventTaskBaseVo.MonId, eventTaskBaseVo.MonNum, true)) {
			return;
		}
		new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE, 5005, 0).send ();
	}
	void onClickExchangeWine2 (GameObject go) {
		EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap [5006];
		if (!Proxy.userProxy.costItemEnough (eventTaskBaseVo.MonType, eventTaskBaseVo.MonId, eventTaskBaseVo.MonNum, true)) {
			return;
		}
		new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE, 5006, 0).send ();
	}
	void onClickExchangeWine3 (GameObject go) {
		EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap [5007];
		if (!Proxy.userProxy.costItemEnough (eventTaskBaseVo.MonType, eventTaskBaseVo.MonId, eventTaskBaseVo.MonNum, true)) {
			return;
		}
		new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE, 5007, 0).send ();
	}
	void onClickDraw (GameObject go) {
		// A draw costs one of item 50, the count that updateNeedWineNum shows. The reply goes to
		// the proxy's onEventDraw, which later calls playDrawEffect and updateExpScore.
		if (!Proxy.userProxy.costItemEnough (protocol.ITEM_TYPE.ITEM, 50, 1, true)) {
			return;
		}
		new EventDrawRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE, false, 0, 0).send ();
	}
	public override void show(){
		base.show ();
		Img_timeBg.gameObject.SetActive (false);
		Txt_exchangeSkinNeedNum.text = Proxy.lookForPersonProxy.exchangeSkinNeedCoin + "兑换";
		updateExchangeWineNeedInfoScore ();
		updateExchangeWineNeedSilver ();
		updateExchangeWineNeedDiam ();
		Txt_exchange.spriteName = Proxy.lookForPersonProxy.heroOrSkinIndex == 1 ? "Txt_exchangeSkin_LookForPersonLayer" : "Txt_exchangeHero_LookForPersonLayer";
		// Skin lookups are guarded with ContainsKey, so an unknown skin id gives an empty name
		// instead of a KeyNotFoundException.
		SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(Proxy.lookForPersonProxy.normalSkinId) ? BaseData.SkinIdBaseMap[Proxy.lookForPersonProxy.normalSkinId] : null;
		tip.text = "满情报值必得" + (skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty);
		Txt_infoTip.text = "有概率获得隐藏情报，立刻招募" + (skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty);
		updateHeroOrSkin ();
		// updateTask indexes proxy.list by keys 5001 to 5004, so show has to follow the proxy's
		// onEventDataInfo, which fills keys 5001 to 5008 before calling show.
		updateTask ();
		updateInfoScore ();
		updateNeedWineNum ();
		updateSkinBtnRedpoint ();
		updateHadGetSign ();
		// Resetting the counter together with this request puts the next automatic log request 20
		// Timing events after opening.
		currentTime = 0;
		new EventNoticeLogRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE).send ();
		//概率公示
		GameObject btnProbability = Utils.FindChild(transform,"Btn_probability").gameObject;
		// onClick is assigned rather than added to, so repeated show calls replace this handler
		// instead of stacking copies.
		UIEventListener.Get (btnProbability).onClick = (GameObject go) => {
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.lookForPersonProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
	}
	public override void hide(){
		// Unity destroys the object at the end of the frame, so clearAll below still runs on live
		// effect items.
		Object.Destroy (gameObject);
		effectRares.clearAll ();
	}
	public void updateHeroOrSkin () {
		// Index 1 shows normalSkinId with the progress panel; any other index shows drawSkinId
		// with the item 51 counter panel. Both panels are hidden first, so only one is ever
		// visible.
		int skinId = Proxy.lookForPersonProxy.heroOrSkinIndex == 1 ? Proxy.lookForPersonProxy.normalSkinId : Proxy.lookForPersonProxy.drawSkinId;
		string heroIcon = Proxy.heroProxy.getSkinShowIcon (skinId);
		Img_person.spriteName = heroIcon;
		SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey (skinId) ? BaseData.SkinIdBaseMap [skinId] : null;
		Txt_personName.text = skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty;
		Panel_exp.gameObject.SetActive (false);
		Img_skinClip.SetActive (false);
		if (Proxy.lookForPersonProxy.heroOrSkinIndex == 1) {
			Panel_exp.SetActive (true);
			updateExpScore();
		}else{
			Img_skinClip.SetActive (true);
			updateSkinClip ();
		}
	}
	IEnumerator delayAddNum(int num,int tims){
		yield return new WaitForSeconds (tims * 0.05f);
		labExp.text = num + "/" + Proxy.lookForPersonProxy.totalValue;
	}
	// 更新exp
	public void updateExpScore (bool bShowEffect = false, int addNum = 0) {
		// With bShowEffect the label counts up from specalValue - addNum in ten steps 0.05 s apart
		// while the bar tweens over 0.5 s. Example with specalValue 100, addNum 25, totalValue
		// 200: start 75, step 25/10 = 2 by integer division, labels 77, 79 ... 93 for steps 0 to
		// 8, and step 9 forces the exact 100, so the remainder dropped by the division still
		// lands.
		if (bShowEffect) {
			exp.isTween = true;
			exp.duration = 0.5f;
			int startNum = Proxy.lookForPersonProxy.specalValue - addNum;
			labExp.text = startNum + "/" + Proxy.lookForPersonProxy.totalValue;
			int tempNum = addNum / 10;
			for (int i = 0; i < 10; i++) {
				startNum += tempNum;
				// num is declared inside the loop, so each delayed lambda captures its own step
				// value rather than the last one.
				int num = i == 9 ? Proxy.lookForPersonProxy.specalValue : startNum;
				StartCoroutine (Utils.callFuncAfterDelayTime (i * 0.05f, () => {
					labExp.text = num + "/" + Proxy.lookForPersonProxy.totalValue;
				}));
			}
			// Scheduled at 0.5 s, after the last count-up step at 0.45 s, so the full text
			// replaces the final number.
			if (Proxy.lookForPersonProxy.specalValue == Proxy.lookForPersonProxy.totalValue) {
				StartCoroutine (Utils.callFuncAfterDelayTime (0.5f, () => {
					labExp.text = "已满!";
				}));
			}
		}else{
			if (Proxy.lookForPersonProxy.specalValue == Proxy.lookForPersonProxy.totalValue) {
				labExp.text = "已满!";
			} else {
				labExp.text = Proxy.lookForPersonProxy.specalValue + "/" + Proxy.lookForPersonProxy.totalValue;
			}

		}
		// Runs in both branches; the fill target is the ratio of current to total, e.g. 150 of 200
		// gives 0.75.
		exp.setEndValue ((float)Proxy.lookForPersonProxy.specalValue / (float)Proxy.lookForPersonProxy.totalValue, true);
	}
	//	更新碎片兑换
	public void updateSkinClip () {
		// Item 51 is the same item updateSkinBtnRedpoint compares with exchangeSkinNeedCoin.
		Txt_skinClipNum.text =  Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 51).ToString();
	}
	//更新界面任务信息
	public void updateTask () {
		// All four finished marks are hidden and each count label is reset to the unfinished color
		// first, so every call redraws from scratch. Tasks 5001, 5003 and 5004 compare their raw
		// conNum with Limit.
		Img_taskHadFinish1.gameObject.SetActive (false);
		Img_taskHadFinish2.gameObject.SetActive (false);
		Img_taskHadFinish3.gameObject.SetActive (false);
		Img_taskHadFinish4.gameObject.SetActive (false);
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap [5001].dsc;
		Txt_task1.text = Proxy.lookForPersonProxy.list[5001].conNum + "/" + BaseData.EventTaskBaseMap [5001].Limit;
		Txt_task1.color = Utils.hexToColor("059362");
		if (Proxy.lookForPersonProxy.list [5001].conNum >= BaseData.EventTaskBaseMap [5001].Limit) {
			Img_taskHadFinish1.gameObject.SetActive (true);
			Txt_task1.color = Utils.hexToColor("933e05");
		}
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap [5002].dsc;
		// Task 5002 counts in units of its config ConNum: conNum 250 with ConNum 100 shows 2, the
		// remainder dropped, and the task is finished once that quotient reaches Limit. ConNum
		// must not be zero, since integer division by zero throws.
		int num = Proxy.lookForPersonProxy.list[5002].conNum / BaseData.EventTaskBaseMap [5002].ConNum;
		Txt_task2.text = num + "/" + BaseData.EventTaskBaseMap [5002].Limit;
		Txt_task2.color = Utils.hexToColor("059362");
		if (num >= BaseData.EventTaskBaseMap[5002].Limit) {
			Img_taskHadFinish2.gameObject.SetActive (true);
			Txt_task2.color = Utils.hexToColor("933e05");
		}

		Txt_taskDesc3.text = BaseData.EventTaskBaseMap [5003].dsc;
		Txt_task3.text = Proxy.lookForPersonProxy.list[5003].conNum + "/" + BaseData.EventTaskBaseMap [5003].Limit;
		Txt_task3.color = Utils.hexToColor("059362");
		if (Proxy.lookForPersonProxy.list [5003].conNum >= BaseData.EventTaskBaseMap [5003].Limit) {
			Img_taskHadFinish3.gameObject.SetActive (true);
			Txt_task3.color = Utils.hexToColor("933e05");
		}

		Txt_taskDesc4.text = BaseData.EventTaskBaseMap [5004].dsc;
		Txt_task4.text = Proxy.lookForPersonProxy.list[5004].conNum + "/" + BaseData.EventTaskBaseMap [5004].Limit;
		Txt_task4.color = Utils.hexToColor("059362");
		if (Proxy.lookForPersonProxy.list [5004].conNum >= BaseData.EventTaskBaseMap [5004].Limit) {
			Img_taskHadFinish4.gameObject.SetActive (true);
			Txt_task4.color = Utils.hexToColor("933e05");
		}
	}
	//	更新情报值
	public void updateInfoScore(){
		Txt_infoScore.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 52).ToString();
	}
//	顿燕小乙的酒
	public void updateNeedWineNum(){
		// The denominator is always 1, the amount onClickDraw spends.
		Txt_needWineNum.text = string.Format("{0}/1",Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 50));
	}
	//	情报
	public void updateExchangeWineNeedInfoScore(){
		Txt_needInfoScore.text = Proxy.lookForPersonProxy.exchangeWineNeedInfoScoreNum.ToString();
		// The amount turns one color when the owned count covers the proxy's cost and the other
		// when it does not; the exchange handlers check the cost again with costItemEnough before
		// sending.
		Txt_needInfoScore.color = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 52) >= Proxy.lookForPersonProxy.exchangeWineNeedInfoScoreNum ? Utils.hexToColor("ffffff") : Utils.hexToColor("a70606");
	}
	//	银两
	public void updateExchangeWineNeedSilver(){
		Txt_needSilver.text = Proxy.lookForPersonProxy.exchangeWineNeedSilverNum.ToString();
		Txt_needSilver.color = Model.userVo.getItemValue(protocol.ITEM_TYPE.COIN) >= Proxy.lookForPersonProxy.exchangeWineNeedSilverNum ? Utils.hexToColor("ffffff") : Utils.hexToColor("a70606");
	}
	//钻石
	public void updateExchangeWineNeedDiam(){
		Txt_needDiam.text = Proxy.lookForPersonProxy.exchangeWineNeedDiamNum.ToString();
		Txt_needDiam.color = Model.userVo.getItemValue(protocol.ITEM_TYPE.DIAM) >= Proxy.lookForPersonProxy.exchangeWineNeedDiamNum ? Utils.hexToColor("ffffff") : Utils.hexToColor("a70606");
	}
	public void playDrawEffect(int addValue,bool isBigCirte){
		// Picks the tip kind: with baseAddNum 10, a gain of 8 gives 1, 10 gives 2 and 15 gives 3,
		// and a big crit gives 4 whatever the amount. Each call adds one more item to hpGrid, and
		// that item hides itself when its tween ends.
		if (!isBigCirte) {
			if (addValue < Proxy.lookForPersonProxy.baseAddNum) {
				hpGrid.addData (new LookForPersonHpItemVo (addValue,1));
			}else if(addValue == Proxy.lookForPersonProxy.baseAddNum){
				hpGrid.addData (new LookForPersonHpItemVo (addValue,2));
			}else if(addValue > Proxy.lookForPersonProxy.baseAddNum){
				hpGrid.addData (new LookForPersonHpItemVo (addValue,3));
			}
		}else{
			hpGrid.addData (new LookForPersonHpItemVo (addValue,4));
		}
	}
	public void redrawLuckGrid(){
		// A null or empty logList leaves the list empty, so the grid is flushed with no rows.
		luckList.Clear ();
		List<protocol.CommonEventNoticeLog> logList = Proxy.lookForPersonProxy.logList;
		if (logList!=null && logList.Count > 0) {
			for (int i = 0; i < logList.Count; i++) {
				luckList.Add (new LookForPersonLuckItemVo (logList [i]));
			}
		}
		luckGrid.flushData ();
		// Scrolls the list back to its start after its content changed.
		luckItems.ResetPosition ();
	}
	public void showEffectRare(){
		// The effect gets the world positions of the wine background and the progress panel as its
		// two points.
		effectRares.addData (new LuckEffectRareItemVo (Img_wineBg.gameObject.transform.position,Panel_exp.gameObject.transform.position));
	}
	void OnEnable () {
		// The Timing listener exists only while the layer is enabled, so log polling stops when it
		// is disabled or destroyed.
		Model.eventManager.addEventListener (BaseEvent.Timing, onTiming);
	}
	void OnDisable(){
		Model.eventManager.removeEventListener (BaseEvent.Timing, onTiming);
	}
	void onTiming (GameEventArgs e) {
		delayRqstLog ();
	}
	void delayRqstLog(){
		// Example: after show resets the counter, the 20th Timing event sends EventNoticeLogRqst
		// and sets the counter back to 0.
		currentTime++;
		if (currentTime >= 20) {
			currentTime = 0;
			new EventNoticeLogRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE).send ();
		}
	}
	public void updateSkinBtnRedpoint(){
		Img_skinRedpoint.gameObject.SetActive (false);
		// The red point needs all three conditions: index 1, at least exchangeSkinNeedCoin of item
		// 51 owned, and drawSkinId not yet bought.
		if (Proxy.lookForPersonProxy.heroOrSkinIndex == 1 && Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 51) >= Proxy.lookForPersonProxy.exchangeSkinNeedCoin && !Model.userVo.isSkinBuy (Proxy.lookForPersonProxy.drawSkinId)) {
			Img_skinRedpoint.gameObject.SetActive (true);
		}
	}
	public void updateHadGetSign(){
		// Shows the owned sign for the skin the current index displays, normalSkinId for 1 and
		// drawSkinId for 2; any other index leaves it hidden.
		Img_hadGet.gameObject.SetActive (false);
		if (Proxy.lookForPersonProxy.heroOrSkinIndex == 1 && Model.userVo.isSkinBuy (Proxy.lookForPersonProxy.normalSkinId)) {
			Img_hadGet.gameObject.SetActive (true);
		} else if(Proxy.lookForPersonProxy.heroOrSkinIndex == 2 && Model.userVo.isSkinBuy (Proxy.lookForPersonProxy.drawSkinId)){
			Img_hadGet.gameObject.SetActive (true);
		}
	}
}
