/*
 * Runs a dice-and-board activity screen. init wires children and click handlers once. show
 * refreshes the item counts, the board and the exchange state, and puts the chess piece on the
 * cell given by the proxy's SpecalValue. The first press of start runs an endless highlight loop
 * over six dice faces; the second press sends a draw request. onBtnShowList then stops the loop,
 * slows the highlight onto the stop face, and walks the chess one cell per tween until it reaches
 * the target. showMove blocks start, back and add while this runs, and the Timing event closes the
 * screen when the activity ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using protocol;

public  class WolveDocDiceLayer : UIBaseView
{
	/// <summary>
	/// Rebuilt in place by redrawBoardGrid; entry i lines up with boardGrid.views[i], which
	/// getChessPosition and the reward helpers index by cell id.
	/// </summary>
	public List<ChessboardDiceBoardItemVo> boardList = new List<ChessboardDiceBoardItemVo>();
	/// <summary>
	/// World positions of Img_diceBg1..6 in order, so faces are indexed 0 to 5 by both highlight
	/// coroutines.
	/// </summary>
	List<Vector2> turnItemPos = new List<Vector2> ();
	private const int drawNeedItemId = 125;
	private const int exchangeNeedItemId = 126;
	
	private bool isInit = false;

	private int targetId = 0;

	public TweenPosition chess;
	private HeroModelItem heroModelItem;

	private UILabel Txt_drawNeedPropNum;
	public GameObject giftRed;

	public DataGroup boardGrid;

	/// <summary>
	/// Set when onBtnShowList begins and cleared only by playRewardCellEffect, so start, back and
	/// add stay ignored until the reward cell finishes.
	/// </summary>
	private bool showMove = false;

	private int currentId = 0;// where is chess now

	public WolveDocDiceGiftPanel wolveDocDiceGiftPanel;

	//兑换
	private UIButton Btn_exchange;
	private GameObject Img_exchangeRed;
	private UILabel Txt_exchangeNeedNum;
	private UILabel Txt_exchangeStatu;

	private UILabel Txt_start;
	private UILabel Txt_end;

	/// <summary>
	/// Face last shown by onBtnShowRepeat; onBtnShowList resumes from the face after it so the
	/// highlight does not jump.
	/// </summary>
	int startScrollIndex;
	/// <summary>
	/// Stop face of the previous roll; the next repeat loop starts from here.
	/// </summary>
	int lastStopIndex = 0;
	private Coroutine showRepeatCoroutine;
	public GameObject bgShow;
	private UIButton btnStart;

	private UILabel Txt_remainTime;
	public LimitActivityCommonNoticBarPanel wolveDocDiceHornPanel;
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		wolveDocDiceHornPanel = Utils.FindChild (transform, "wolveDocDiceHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel> ();



		GameObject btnBack = Utils.FindChild (transform, "btnBack").gameObject;
		btnStart = Utils.FindChildByType<UIButton> (transform, "btnStart");
		GameObject btnAdd = Utils.FindChild (transform, "btnAdd").gameObject;
		GameObject btnGift = Utils.FindChild (transform, "btnGift").gameObject;

		Txt_drawNeedPropNum = Utils.FindChildByType<UILabel> (transform, "Txt_drawNeedPropNum");
		giftRed = Utils.FindChild (transform, "giftRed").gameObject;



		// boardGrid and chess must be set once this returns, because the lines below use both.
		Utils.setUiItemWithSameName (this, new string[]{
			"boardGrid" , "chess"
		}, string.Empty);

		Txt_start = Utils.FindChildByType<UILabel> (btnStart.transform, "Txt_start");
		Txt_end = Utils.FindChildByType<UILabel> (btnStart.transform, "Txt_end");

		// The grid keeps the boardList object itself, so redrawBoardGrid refills that same list
		// and flushes rather than assigning a new one.
		boardGrid.init (boardList, typeof(ChessboardDiceBoardItem));

		wolveDocDiceGiftPanel = Utils.FindChild (transform, "wolveDocDiceGiftPanel").gameObject.AddComponent<WolveDocDiceGiftPanel> ();

		float x = 0;
		float y = 0;
		for (int i = 0; i < 6; i++) {
			GameObject detag = Utils.FindChild (transform, "Img_diceBg"+(i+1)).gameObject;
			x = detag.transform.position.x;
			y = detag.transform.position.y;
			turnItemPos.Add (new Vector2 (x, y));
		}
		bgShow = Utils.FindChild (transform, "Img_show").gameObject;
		heroModelItem = Utils.FindChild (chess.transform, "heroModelItem").gameObject.AddComponent<HeroModelItem> ();
	
	
		//兑换
	
		Btn_exchange = Utils.FindChildByType<UIButton> (transform, "Btn_exchange");
	
		Img_exchangeRed = Utils.FindChild (Btn_exchange.transform, "Img_exchangeRed").gameObject;
		Txt_exchangeNeedNum = Utils.FindChildByType<UILabel> (transform, "Txt_exchangeNeedNum");
		Txt_exchangeStatu = Utils.FindChildByType<UILabel> (Btn_exchange.transform, "Txt_exchangeStatu");
	
	
		UIEventListener.Get(btnStart.gameObject).onClick = (GameObject go) =>
		{
			if (showMove) {
				return;
			}

			// Needs at least one of item 125 to roll. Otherwise this opens the gift panel if a
			// gift bag can be bought, else the exchange tip for that item, and sends nothing.
			if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM,drawNeedItemId)<1) {
				if (Proxy.wolveDocDiceProxy.IsCanbuyGiftBag()) {
					wolveDocDiceGiftPanel.show();
				} else {
					Proxy.exchangeTipProxy.show(drawNeedItemId);
				}
				return;
			}



			// A visible Txt_start means the first press: swap the labels and start the looping
			// highlight. The second press disables the button and sends the draw; tryMoveChess
			// enables it again once the chess arrives.
			if (Txt_start.gameObject.activeInHierarchy) {
				Txt_start.gameObject.SetActive(false);
				Txt_end.gameObject.SetActive(true);
				btnStart.isEnabled = true;
				bgShow.gameObject.SetActive(true);
				showRepeatCoroutine = StartCoroutine (onBtnShowRepeat ());
			} else {
				btnStart.isEnabled = false;
				new EventDrawRqst (FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE,false).send ();
			}
		};
		UIEventListener.Get(btnBack).onClick = (GameObject go) =>
		{
			if (showMove) {
				return;
			}
			Proxy.wolveDocDiceProxy.hide ();
			Destroy (gameObject);
		};


		UIEventListener.Get(btnAdd).onClick = (GameObject go) =>
		{
			if (showMove) {
				return;
			}
			if (Proxy.wolveDocDiceProxy.IsCanbuyGiftBag()){
				wolveDocDiceGiftPanel.show();
			}else{
				Proxy.exchangeTipProxy.show(drawNeedItemId);
			}
		};
		UIEventListener.Get(btnGift).onClick = (GameObject go) =>
		{
			wolveDocDiceGiftPanel.show();
		};

		//兑换
		UIEventListener.Get(Btn_exchange.gameObject).onClick = (GameObject go) =>
		{
			new EventTaskTakeRqst(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE,31003).send();
		};
		// Each finished chess tween calls tryMoveChess again, which chains the walk one cell at a
		// time.
		EventDelegate.Add(chess.onFinished, onChessMoveFinished);
	
		UIButton btn_probility = Utils.FindChildByType<UIButton> (this.transform, "Btn_probility");
		UIEventListener.Get(btn_probility.gameObject).onClick = (GameObject go) =>{
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.wolveDocDiceProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
		Txt_remainTime = Utils.FindChildByType<UILabel> (this.transform, "Txt_remainTime");
	}

	public override void show()
	{
		init();
		base.show();
		Proxy.wolveDocDiceProxy.diceCount = 1;
		wolveDocDiceGiftPanel.hide ();
		redraw();
		updateRemainTime ();

		HeroModelItemVo heroModelvo = new HeroModelItemVo(192, 31);
	
		heroModelItem.show(heroModelvo, () =>{
			heroModelItem.getGeneralidle();
			
			Vector3 localScale = heroModelItem.transform.localScale;
			// Faces right (positive x scale) when the piece sits on cell 21 or lower, otherwise
			// mirrored; tryMoveChess uses the same threshold for vertical steps.
			if(Proxy.wolveDocDiceProxy.SpecalValue <= 21){
				localScale.x = Mathf.Abs(localScale.x);
			} else {
				localScale.x = -Mathf.Abs(localScale.x);
			}
			heroModelItem.transform.localScale =localScale;
		});
		// The highlight restarts at face 0 each time the screen is shown.
		bgShow.transform.position = new Vector3 (turnItemPos [0].x, turnItemPos [0].y, 0);
		Txt_start.gameObject.SetActive(true);
		Txt_end.gameObject.SetActive(false);
		wolveDocDiceHornPanel.show (FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE);
	}

	public void redraw()
	{
		redrawBoardGrid();
		redrawChess();
		redrawAdd();
		redrawGiftRed();
		updateExchangeStatu ();
	}
	
	private void redrawBoardGrid()
	{
		// Cells are numbered from 1 in the order type-31 drops come out of DropBaseMap.
		int id = 1;
		boardList.Clear();
		foreach(DropBaseVo vo in BaseData.DropBaseMap.Values)
		{
			if(vo.Type == 31){
				boardList.Add(new ChessboardDiceBoardItemVo(vo.Id,true,id,false));
				id ++;
			}
		}
		boardGrid.flushData();
	}
	
	private void redrawChess()
	{
		chess.transform.position = getChessPosition(Proxy.wolveDocDiceProxy.SpecalValue);
	}
	
	public void redrawAdd(){
		Txt_drawNeedPropNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM,drawNeedItemId).ToString();
	}
	
	
	private Vector3 getChessPosition(int id)
	{
		// id must be a valid index into boardGrid.views; the cast result is used without a null
		// check.
		ChessboardDiceBoardItem item = boardGrid.views[id] as ChessboardDiceBoardItem;
		return item.transform.position;
	}
	
	
	public void redrawGiftRed(){
		giftRed.SetActive(Proxy.wolveDocDiceProxy.IsCanbuyGiftBag());
	}



	/// <summary>
	/// 兑换
	/// </summary>
	public void updateExchangeStatu(){

		// Shows owned/required for item 126 against task 31003's MonNum, for example 3/10.
		Txt_exchangeNeedNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM,exchangeNeedItemId) +"/"+BaseData.EventTaskBaseMap[31003].MonNum;

		Img_exchangeRed.SetActive (false);
		Btn_exchange.isEnabled = true;
		Txt_exchangeStatu.text = "兑换";
	
		// Owning the hero disables exchange whatever the count. Otherwise the button is enabled
		// with the red dot only when count >= MonNum.
		if (Model.userVo.isHeroBuy(HERO_ID.WOLVESDOCTOR)) {
			Btn_exchange.isEnabled = false;
			Txt_exchangeStatu.text = "已拥有";
		} else{
			if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM,exchangeNeedItemId) < BaseData.EventTaskBaseMap[31003].MonNum){
				Btn_exchange.isEnabled = false;
			}else{
			    Btn_exchange.isEnabled = true;
			    Img_exchangeRed.SetActive (true);
			}
		}

	}

	/// <summary>
	/// Tweens the reward icon up 120 units, then after 0.5 s puts it back, hides it, shows the
	/// reward tip and clears showMove. With no item or reward, showMove clears at once.
	/// </summary>
	private void playRewardCellEffect(int id){
		ChessboardDiceBoardItem item = boardGrid.views[id] as ChessboardDiceBoardItem;

		if(item != null && item.rewardItem != null){
			Vector3 localPos = item.rewardItem.transform.localPosition;
			TweenPosition tp = item.rewardItem.gameObject.GetComponent<TweenPosition>();
			if(tp != null){
				tp.from = localPos;
				tp.to = new Vector3(localPos.x,localPos.y + 120,localPos.z);
				tp.ResetToBeginning();
				tp.PlayForward();
			}
			StartCoroutine (Utils.callFuncAfterDelayTime(0.5f, () =>{
				item.rewardItem.transform.localPosition = localPos;
				item.rewardItem.gameObject.SetActive(false);
				Proxy.rewardTipProxy.show();
				showMove = false;
			}));
		} else{
			showMove = false;
		}
	}

	private void showRewardCell(int id){

		ChessboardDiceBoardItem item = boardGrid.views[id] as ChessboardDiceBoardItem;
		
		if(item != null && item.rewardItem != null){
			
			item.rewardItem.gameObject.SetActive(true);
			
		}
	}

	/// <summary>
	/// Runs from lastStopIndex to face 5, then two fast laps at 0.05 s, then endless laps at 0.1 s.
	/// It records startScrollIndex each step so the stop sequence can pick up from there.
	/// </summary>
	IEnumerator onBtnShowRepeat(){
		int i = lastStopIndex;
		while (i < 6) { 
			bgShow.gameObject.transform.position = new Vector3 (turnItemPos [i].x, turnItemPos [i].y, 0);
			startScrollIndex = i;
			yield return new WaitForSeconds (0.05f);
			i ++;
		}

		int times = 0;
		while (times < 2) { 
			i = 0;
			while (i < 6) { 
				bgShow.gameObject.transform.position = new Vector3 (turnItemPos [i].x, turnItemPos [i].y, 0);
				startScrollIndex = i;
				yield return new WaitForSeconds (0.05f);
				i ++;
			}
			times ++;
		}

		while (true) { 
			i = 0;
			while (i < 6) { 
				bgShow.gameObject.transform.position = new Vector3 (turnItemPos [i].x, turnItemPos [i].y, 0);
				startScrollIndex = i;
				yield return new WaitForSeconds (0.1f);
				i ++;
			}
		}
	}
	public IEnumerator onBtnShowList(int stopIndex, int currentId, int targetId){
		if (showRepeatCoroutine != null) {
			StopCoroutine (showRepeatCoroutine);
			showRepeatCoroutine = null;
		}
		showMove = true;
		int cellCnt = 6;
		lastStopIndex = stopIndex;
		bgShow.gameObject.SetActive(true);
		float time = 0.15f;
		// Range over ints excludes the max, so slowNum is 7 to 11. slowIndex is stopIndex minus
		// slowNum, wrapped into 0..5: stopIndex 2 and slowNum 9 gives -7, then -1, then 5.
		int slowNum = Random.Range(7, 12);
		int slowIndex = stopIndex - slowNum;
		while (slowIndex < 0) {
			slowIndex += cellCnt;
		}

		int x = 0;
		// First pass continues from the face after startScrollIndex to face 5; the second is a
		// full lap; each step takes 0.15 s.
		while (x < 2) {
			int y = 0;
			if (x == 0) {
				y = startScrollIndex + 1;
			}
			while (y < cellCnt) {
				bgShow.gameObject.transform.position = new Vector3 (turnItemPos [y].x, turnItemPos [y].y, 0);
				y ++;
				yield return new WaitForSeconds (time);
			}
			x ++;
		}

		int i = 0;
		// Shows faces 0 to slowIndex, leaving i at slowIndex + 1 for the slow phase.
		while (i <= slowIndex) {
			bgShow.gameObject.transform.position = new Vector3 (turnItemPos [i].x, turnItemPos [i].y, 0);
			i ++;
			yield return new WaitForSeconds (time);
		}

		// The slow phase shows slowNum more faces, wrapping i at 6, so the last face is (slowIndex
		// + slowNum) mod 6 = stopIndex. The wait after step k is 0.08 + (k+1)*1.12/slowNum; with
		// slowIndex 5 and slowNum 9 it ends on face 14 mod 6 = 2.
		time = 0.08f + 1.12f / slowNum;
		int slowStep = 0;
		while (slowStep < slowNum) {
			if (i >= cellCnt) {
				i -= cellCnt;
			}
			bgShow.gameObject.transform.position = new Vector3 (turnItemPos [i].x, turnItemPos [i].y, 0);
			slowStep ++;
			i ++;
			time += 1.12f / slowNum;
			// No wait after the final face; only the fixed 0.1 s pause follows.
			if (slowStep != slowNum) {
				yield return new WaitForSeconds (time);
			}
		}

		yield return new WaitForSeconds (0.1f);
		showRewardCell(currentId);
		// Stored so tryMoveChess and the tween callbacks can keep stepping toward targetId.
		this.currentId = currentId;
		this.targetId = targetId;
		heroModelItem.getRun ();
		tryMoveChess();
	}

	private void onChessMoveFinished()
	{
		tryMoveChess();
	}
	
	/// <summary>
	/// At the target it refreshes exchange, idles the hero, plays the reward effect and resets the
	/// start button. Otherwise it advances one cell, wrapping at TotalCellNum (with 24 cells, 23
	/// goes to 0), and tweens there.
	/// </summary>
	private void tryMoveChess()
	{
		if(currentId == targetId)
		{
			updateExchangeStatu();
			heroModelItem.getGeneralidle();

			playRewardCellEffect(currentId);
			Txt_start.gameObject.SetActive(true);
			Txt_end.gameObject.SetActive(false);
			btnStart.isEnabled = true;
			return;
		}
		currentId = (currentId + 1) % Proxy.wolveDocDiceProxy.TotalCellNum;
		
		chess.from = chess.transform.localPosition;
		// getChessPosition returns world space, while the tween uses local positions, so the
		// target is converted into the parent's space.
		chess.to = chess.transform.parent.InverseTransformPoint(getChessPosition(currentId));
		
		chess.ResetToBeginning();
		chess.PlayForward();

		Vector3 localScale = heroModelItem.transform.localScale;

		// A purely vertical step takes its facing from the cell index; otherwise the hero faces
		// the direction of horizontal travel.
		if (chess.to.x == chess.from.x) {
			if (currentId <= 21) {
				localScale.x = Mathf.Abs(localScale.x);
			} else {
				localScale.x = -Mathf.Abs(localScale.x);
			}
		} else if (chess.to.x > chess.from.x) {
			localScale.x = Mathf.Abs (localScale.x);
		} else {
			localScale.x = -Mathf.Abs (localScale.x);
		}
			
		heroModelItem.transform.localScale =localScale;
	}

	/// <summary>
	/// Listens to Timing only while enabled, so a hidden screen does not refresh or close itself.
	/// </summary>
	private void OnEnable(){
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}

	private void OnDisable(){
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	private void onTiming(GameEventArgs e){
		updateRemainTime ();
	}

	private void updateRemainTime(){
		protocol.CommonFeatureTime vo = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE);
		
		long now = Proxy.timeProxy.getTimestampNow();
		
		// The text is set before the end check, so the remaining-time span can be zero or negative
		// on the final tick.
		Txt_remainTime.text = Proxy.timeProxy.getTimeRemain(vo.endTime - now) + "后结束";
		
		if(vo.endTime <= now){
			Proxy.wolveDocDiceProxy.hide();
			Destroy(this.gameObject);
		}
		
		
	}
}
