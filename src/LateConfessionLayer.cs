/*
 * Runs a draw screen in which three identical train cars, each with eight reward cells, scroll
 * left in a loop and stop on the drawn reward. show fills the cells from the current activity's
 * drop list. A start press checks the cost and sends a draw request, and PlayCellOverTurn then
 * reshuffles the cells under closing windows and starts an endless scroll. A second press on the
 * same button freezes the cars and passes nOnceDrawPosIndex to onBtnShowList, which slows the cars
 * to a stop, shows the reward tip and re-enables the buttons. The coroutines, the rotating car
 * list and bCanCloseWhenDraw carry state between these steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class LateConfessionLayer : LimitActivityBaseLayer
{
	private UIButton Btn_draw = null;
    private UIButton Btn_drawTen = null;
    private UIButton Btn_look = null;
    private UIButton Btn_addDrawProp = null;
    private UIButton Btn_detail = null;

	private GeneralV2GunRotate _generalV2GunRotate = null;

	private TweenPosition Img_trainHeadTweenPosition = null;
	private TweenPosition Panel_trainTweenPosition = null;

	/// <summary>
	/// Index of the drawn drop in the shuffled turnItemDropIdArr, set by updateTurnItemRewardItem
	/// and used as the stop cell once the scroll is halted.
	/// </summary>
	private int nOnceDrawPosIndex = 0;

	// Loop Begin
	private List<float> _trainStartPosXArr = new List<float>() { -470f, 298f, 1066f };
	/// <summary>
	/// Each pass moves a car from its start X to its end X, 768 units left. The end of slot i
	/// equals the start of slot i-1 (slot 1 ends at -470, where slot 0 starts), so after the list
	/// rotates each car begins exactly where it stopped.
	/// </summary>
	private List<float> _trainEndPosXArr = new List<float>() { -1238f, -470f, 298f };
	/// <summary>
	/// Length of one pass; onBtnShowList divides the remaining distance by it to match the loop's
	/// pace of one pass per second.
	/// </summary>
	private float _trainRunX = 768f;
	/// <summary>
	/// Holds slots, not fixed cars: index 0 is the leftmost car, and the loops move it to the back
	/// after every pass.
	/// </summary>
	private List<TweenPosition> _trainTweenPositionArr = new List<TweenPosition>();

	public GameObject Txt_start = null;
	public GameObject Txt_end = null;
	// Loop End

	// cell Turn Begin
	protected bool bCanCloseWhenDraw = true; // 抽奖结束后轮子开始转动 这时不能关闭界面
	/// <summary>
	/// One list per car with eight cells each; every car shows the same drop sequence, so the three
	/// strips join without a seam.
	/// </summary>
	private List<BaseRewardItem> _train1BaseRewardItemArr = new List<BaseRewardItem>();
	private List<BaseRewardItem> _train2BaseRewardItemArr = new List<BaseRewardItem>();
	private List<BaseRewardItem> _train3BaseRewardItemArr = new List<BaseRewardItem>();
	/// <summary>
	/// Drop ids in the order the cells currently show them; each update replaces it with a
	/// reshuffled copy.
	/// </summary>
	private List<int> turnItemDropIdArr = new List<int>();
	// cell Turn End

	private UILabel Txt_drawNeedPropNum = null;
	private UILabel Txt_exchangeNeedNum = null;

	private GameObject Img_openExchangeRed = null;
	
	// open the window when cell is rotated
	private List<TweenPosition> _windowTweenPositionArr = new List<TweenPosition>();
	
	// 技能详细信息
	private SkillDetailItem _skillDetailItem = null;
	
	public LateConfessionLayer():base() {}

	public override void show()
	{
		init(Proxy.lateConfessionProxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.LATE_CONFESSION].LimitActivityBaseDataArr, 40004);
		// Copies the current activity's drop ids into turnItemDropIdArr, which
		// updateTurnItemRewardItem then shuffles and draws into the cells.
		for(int i = 0; i < _limitActivityBaseDataArr[_curLimitActivityIndex].DropBaseArr.Count; ++i)
        {
            turnItemDropIdArr.Add(_limitActivityBaseDataArr[_curLimitActivityIndex].DropBaseArr[i].Id);
        }
		base.show();
		// Runs with the defaults, drawId 0 and bFirstEnter false, so the special-drop swap also
		// happens on this first fill.
		updateTurnItemRewardItem();
		updateDrawNeedPropNum();
        updateExchangeNeedNum();
	}
	
	protected override void initSelf()
	{
		base.initSelf();
		_generalV2GunRotate = GetComponent<GeneralV2GunRotate>();
		// Three car slots, each with a window overlay that starts hidden; the tweens are disabled
		// so nothing moves until a draw starts them.
		for(int i = 0; i < 3; ++i)
		{
			_trainTweenPositionArr.Add(Utils.FindChildByType<TweenPosition>(transform, "Img_trainBody" + (i + 1)));
			_trainTweenPositionArr[i].enabled = false;
			_windowTweenPositionArr.Add(Utils.FindChildByType<TweenPosition>(_trainTweenPositionArr[i].transform, "Img_window"));
			_windowTweenPositionArr[i].gameObject.SetActive(false);
			_windowTweenPositionArr[i].enabled = false;
		}
		// Eight cells per car, named turnItem1 to turnItem8; a BaseRewardItem is added to each
		// cell's baseRewardItem child.
		for(int i = 0; i < 8; ++i)
		{
			_train1BaseRewardItemArr.Add(Utils.FindChildByType<GameObject>(Utils.FindChild(_trainTweenPositionArr[0].transform, "turnItem" + (i + 1)), "baseRewardItem").AddComponent<BaseRewardItem>());
            _train2BaseRewardItemArr.Add(Utils.FindChildByType<GameObject>(Utils.FindChild(_trainTweenPositionArr[1].transform, "turnItem" + (i + 1)), "baseRewardItem").AddComponent<BaseRewardItem>());
            _train3BaseRewardItemArr.Add(Utils.FindChildByType<GameObject>(Utils.FindChild(_trainTweenPositionArr[2].transform, "turnItem" + (i + 1)), "baseRewardItem").AddComponent<BaseRewardItem>());
		}
		Img_trainHeadTweenPosition = Utils.FindChildByType<TweenPosition>(transform, "Img_trainHead");
		// The head and panel tweens stay disabled until onBtnShowRepeat plays them.
		Img_trainHeadTweenPosition.enabled = false;
		Panel_trainTweenPosition = Utils.FindChildByType<TweenPosition>(transform, "Panel_train");
		Panel_trainTweenPosition.enabled = false;
		Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(transform, "Txt_drawNeedPropNum");
		Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(transform, "Txt_exchangeNeedNum");
		Img_openExchangeRed = Utils.FindChildByType<GameObject>(transform, "Img_openExchangeRed");

		Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
		Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
		Btn_addDrawProp = Utils.FindChildByType<UIButton>(transform, "Btn_addDrawProp");
		UIEventListener.Get(Btn_draw.gameObject).onClick = handlerDrawEvent;
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = handlerDrawTenEvent;
		UIEventListener.Get(Btn_addDrawProp.gameObject).onClick = handlerAddDrawProp;
		
		// Both labels are children of Btn_draw, and the active one decides whether a press starts
		// a draw or stops the scroll.
		Txt_start = Utils.FindChildByType<GameObject>(Btn_draw.transform, "Txt_start");
        Txt_end = Utils.FindChildByType<GameObject>(Btn_draw.transform, "Txt_end");
		Txt_start.SetActive(true);
		Txt_end.SetActive(false);
		
		_skillDetailItem = Utils.FindChildByType<GameObject>(transform, "skillDetailItem").AddComponent<SkillDetailItem>();
		_skillDetailItem.gameObject.SetActive(false);
		UISprite Img_skill1 = Utils.FindChildByType<UISprite>(transform, "Img_skill1");
		// Hovering a skill icon shows its detail panel at a fixed height for that skill; leaving
		// the icon hides it.
		UIEventListener.Get(Img_skill1.gameObject).onHover = (GameObject go, bool state) =>
		{
			if(state)
			{
				showSkillDetailItem(161, 42.2f);
			}else
			{
				hideSkillDetailItem();
			}
		};
        UISprite Img_skill2 = Utils.FindChildByType<UISprite>(transform, "Img_skill2");
		UIEventListener.Get(Img_skill2.gameObject).onHover = (GameObject go, bool state) =>
		{
			if(state)
			{
				showSkillDetailItem(162, -45f);
			}else
			{
				hideSkillDetailItem();
			}
		};
        Btn_detail = Utils.FindChildByType<UIButton>(transform, "Btn_detail");
		// Closes this layer through handlerHideEvent, then opens hero info for 233.
		UIEventListener.Get(Btn_detail.gameObject).onClick = (obj) =>
		{
			handlerHideEvent(null);
			Proxy.heroInfoProxy.show(233);
        };
	}
	private void handlerDrawEvent(GameObject obj)
	{
        if(Txt_start.activeInHierarchy)
        {
            // Checks the single-draw cost; if the items are short the method returns with nothing
            // changed.
            if (!Proxy.userProxy.costItemEnough(_limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemType, _limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemId, _limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemNum, true))
            {
                return;
            }
            
            Txt_start.SetActive(false);
            Txt_end.SetActive(true);
            
            // The buttons stay disabled for the whole draw. onBtnShowRepeat re-enables only
            // Btn_draw after the one-second speed-up, and onBtnShowList re-enables the rest.
            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
            Btn_addDrawProp.isEnabled = false;
            Btn_openExchangePanel.isEnabled = false;
            Btn_detail.isEnabled = false;
            
            new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
        }else
        {
            // Stop branch: blocks further presses, ends the endless loop in onBtnShowRepeat and
            // freezes each car at its current X, so onBtnShowList can continue from there.
            Btn_draw.isEnabled = false;
            
            StopAllCoroutines();
            for(int index = 0; index < _trainTweenPositionArr.Count; ++index)
            {
                _trainTweenPositionArr[index].enabled = false;
            }
            StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
	}
    private void handlerDrawTenEvent(GameObject obj)
    {
        // Ten draws cost ten times the single cost, e.g. an ItemNum of 1 needs 10; the request is
        // sent with true, and no animation or button lock starts here.
        if (!Proxy.userProxy.costItemEnough(_limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemType, _limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemId, 10 * _limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemNum, true))
        {
            return;
        }
        
        new EventDrawRqst(FeatureTimeKey, true, 0, 0).send();
    }

	/// <summary>
	/// Takes the drawn drop id. Puts the cars, panel and head at their rest positions, blocks
	/// closing and cancels running coroutines before the window sequence begins.
	/// </summary>
	public virtual void PlayCellOverTurn(int drawId)
	{
		for(int i = 0; i < _trainTweenPositionArr.Count; ++i)
		{
			_trainTweenPositionArr[i].transform.localPosition = new Vector3(_trainStartPosXArr[i], -11f, 0f);
		}
		
		Panel_trainTweenPosition.transform.localPosition = new Vector3(170f, -32f, 0f);
		Img_trainHeadTweenPosition.transform.localPosition = new Vector3(-370f, -43f, 0f);
		
		// Each window move takes 0.2 s. The windows drop over the cells; at 0.2 s the cells are
		// reshuffled behind them and the windows rise; at 0.4 s the windows hide and the loop
		// starts.
		float time = 0.2f;
		bCanCloseWhenDraw = false;
        StopAllCoroutines();
		
		for(int i = 0; i < _windowTweenPositionArr.Count; ++i)
        {
            _windowTweenPositionArr[i].gameObject.SetActive(true);
            _windowTweenPositionArr[i].from = new Vector3(27f, 102f, 0f);
            _windowTweenPositionArr[i].to = new Vector3(27f, -7.5f, 0f);
            _windowTweenPositionArr[i].ResetToBeginning();
            _windowTweenPositionArr[i].enabled = true;
            _windowTweenPositionArr[i].tweenFactor = 0f;
            _windowTweenPositionArr[i].duration = time;
            _windowTweenPositionArr[i].PlayForward();
        }
        
        // Both delayed calls start here and run in parallel, so the second fires 0.4 s from now,
        // not 0.4 s after the first.
        StartCoroutine(Utils.callFuncAfterDelayTime(time, () => 
        {
			updateTurnItemRewardItem(false, drawId);
            for(int i = 0; i < _windowTweenPositionArr.Count; ++i)
            {
                _windowTweenPositionArr[i].from = new Vector3(27f, -7.5f, 0f);
                _windowTweenPositionArr[i].to = new Vector3(27f, 102f, 0f);
                _windowTweenPositionArr[i].ResetToBeginning();
                _windowTweenPositionArr[i].enabled = true;
                _windowTweenPositionArr[i].tweenFactor = 0f;
                _windowTweenPositionArr[i].duration = time;
                _windowTweenPositionArr[i].PlayForward();
            }
        }));

        StartCoroutine(Utils.callFuncAfterDelayTime(2f * time, () =>
        {
            for(int i = 0; i < _windowTweenPositionArr.Count; ++i)
            {
                _windowTweenPositionArr[i].gameObject.SetActive(false);
            }
            StartCoroutine(onBtnShowRepeat());
        }));
    }
	
	private void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
	{
		// Shuffles the drop ids, then (unless bFirstEnter is set) moves the special drop near the
		// drawn one, and finally writes the order into all three cars' cells.
		List<int> tmpDropIdArr = Utils.RandomSortList(turnItemDropIdArr);
		if(!bFirstEnter)
		{
            // nIndex ends as the index of the last special drop, or 0 if none is special;
            // nOnceDrawPosIndex gets the index of the drop whose Id matches drawId.
            int nIndex = 0;
            for (int i = 0; i < tmpDropIdArr.Count; ++i)
            {
                if (BaseData.DropBaseMap[tmpDropIdArr[i]].IsSpecial == 1)
                {
                    nIndex = i;
                }
                if(BaseData.DropBaseMap[tmpDropIdArr[i]].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                }
            }
            // Range(0, 11) yields 0 to 10, so 8 of 11 outcomes swap the special drop to within two
            // cells of the drawn one, clamped to the list bounds. Example: with 8 drops and the
            // drawn one at 6, an offset of +2 gives 8, which is clamped to 7.
            int randomVal = UnityEngine.Random.Range(0, 11);
            if (randomVal < 8)
            {
                int tmpPos = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
                tmpPos = Math.Max(0, Math.Min(turnItemDropIdArr.Count - 1, tmpPos));
                int tmp = tmpDropIdArr[nIndex];
                tmpDropIdArr[nIndex] = tmpDropIdArr[tmpPos];
                tmpDropIdArr[tmpPos] = tmp;
            }

			// The swap can move the drawn drop (for example when it sat at tmpPos), so its index
			// is looked up again.
			for(int i = 0; i < tmpDropIdArr.Count; ++i)
			{
				if(tmpDropIdArr[i] == drawId)
				{
					nOnceDrawPosIndex = i;
					break;
				}
			}
		}
		turnItemDropIdArr = tmpDropIdArr;
		// This loop indexes the eight-cell lists directly, so the drop list must hold no more than
		// eight entries.
		for(int i = 0; i < turnItemDropIdArr.Count; ++i)
        {
            _train1BaseRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
            _train2BaseRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
            _train3BaseRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
            UISprite bg1 = Utils.FindChildByType<UISprite>(_train1BaseRewardItemArr[i].transform, "bg");
            UISprite bg2 = Utils.FindChildByType<UISprite>(_train2BaseRewardItemArr[i].transform, "bg");
            UISprite bg3 = Utils.FindChildByType<UISprite>(_train3BaseRewardItemArr[i].transform, "bg");
			// Every cell first resets to the dark background, so a cell that showed a special drop
			// earlier does not keep the special background.
			bg1.spriteName = "Img_cellBgDark";
            bg2.spriteName = "Img_cellBgDark";
            bg3.spriteName = "Img_cellBgDark";
            bg1.gameObject.SetActive(true);
            bg2.gameObject.SetActive(true);
            bg3.gameObject.SetActive(true);
            if(BaseData.DropBaseMap[turnItemDropIdArr[i]].IsSpecial == 1)
            {
                bg1.spriteName = "Img_cellBgSpecial";
                bg2.spriteName = "Img_cellBgSpecial";
                bg3.spriteName = "Img_cellBgSpecial";
            }
        }
	}
    private IEnumerator onBtnShowRepeat()
    {
        float time = 2f;
        Panel_trainTweenPosition.animationCurve = _generalV2GunRotate.LateConfessionSpeedUpAni;
        // The panel and the head both slide 188 units left on the speed-up curve (170 to -18, and
        // -370 to -558).
        Panel_trainTweenPosition.from = new Vector3(170f, -32f, 0f);
        Panel_trainTweenPosition.to = new Vector3(-18f, -32f, 0f);
        Panel_trainTweenPosition.ResetToBeginning();
        Panel_trainTweenPosition.enabled = true;
        Panel_trainTweenPosition.tweenFactor = 0f;
        Panel_trainTweenPosition.duration = 1f;
        Panel_trainTweenPosition.PlayForward();
        
        Img_trainHeadTweenPosition.animationCurve = _generalV2GunRotate.LateConfessionSpeedUpAni;
        Img_trainHeadTweenPosition.from = new Vector3(-370f, -43f, 0f);
        Img_trainHeadTweenPosition.to = new Vector3(-558f, -43f, 0f);
        Img_trainHeadTweenPosition.ResetToBeginning();
        Img_trainHeadTweenPosition.enabled = true;
        Img_trainHeadTweenPosition.tweenFactor = 0f;
        Img_trainHeadTweenPosition.duration = 1f;
        Img_trainHeadTweenPosition.PlayForward();
        
        yield return new WaitForSeconds(1f);
        // Btn_draw becomes usable only after the speed-up, so a stop press comes during the steady
        // loop.
        Btn_draw.isEnabled = true;
        time = 1f;
        
        // Each pass lasts 1 s and moves every car 768 units left. Rotating the list afterwards
        // makes the car that was leftmost start again from slot 2 at 1066.
        while(true)
        {
            for(int i = 0; i < _trainTweenPositionArr.Count; ++i)
            {
                _trainTweenPositionArr[i].animationCurve = _generalV2GunRotate.LateConfessionSpeedNormalAni;
                _trainTweenPositionArr[i].from = new Vector3(_trainStartPosXArr[i], -11f, 0f);
                _trainTweenPositionArr[i].to = new Vector3(_trainEndPosXArr[i], -11f, 0f);
                _trainTweenPositionArr[i].ResetToBeginning();
                _trainTweenPositionArr[i].enabled = true;
                _trainTweenPositionArr[i].tweenFactor = 0f;
                _trainTweenPositionArr[i].duration = time;
                _trainTweenPositionArr[i].PlayForward();
            }
            yield return new WaitForSeconds(time);
            TweenPosition tmpTweenPos = _trainTweenPositionArr[0];
            _trainTweenPositionArr.RemoveAt(0);
            _trainTweenPositionArr.Add(tmpTweenPos);
        }
    }
    private IEnumerator onBtnShowList(int stopIndex)
    {
        // Closing is allowed again from this point on.
        bCanCloseWhenDraw = true;
        // The remaining distance of slot 0, divided by 768, gives the time at the loop's pace;
        // e.g. a car frozen at X -854 gives (-854 + 1238) / 768 = 0.5 s. Max keeps the time from
        // going negative.
        float time = Mathf.Max(0, (_trainTweenPositionArr[0].transform.localPosition.x - _trainEndPosXArr[0]) / _trainRunX);
        for (int i = 0; i < _trainTweenPositionArr.Count; ++i)
        {
            _trainTweenPositionArr[i].animationCurve = _generalV2GunRotate.LateConfessionSpeedNormalAni;
            // Each car starts from its frozen X, so the pass resumes without a jump.
            _trainTweenPositionArr[i].from = new Vector3(_trainTweenPositionArr[i].transform.localPosition.x, -11f, 0f);
            _trainTweenPositionArr[i].to = new Vector3(_trainEndPosXArr[i], -11f, 0f);
            _trainTweenPositionArr[i].ResetToBeginning();
            _trainTweenPositionArr[i].enabled = true;
            _trainTweenPositionArr[i].tweenFactor = 0f;
            _trainTweenPositionArr[i].duration = time;
            _trainTweenPositionArr[i].PlayForward();
        }

        yield return new WaitForSeconds(time);

        TweenPosition tmpTweenPos = _trainTweenPositionArr[0];
        _trainTweenPositionArr.RemoveAt(0);
        _trainTweenPositionArr.Add(tmpTweenPos);

        // One full pass at 1.5 s, slower than the 1 s loop.
        time = 1.5f;
        for (int i = 0; i < _trainTweenPositionArr.Count; ++i)
        {
            _trainTweenPositionArr[i].animationCurve = _generalV2GunRotate.LateConfessionSpeedNormalAni;
            _trainTweenPositionArr[i].from = new Vector3(_trainStartPosXArr[i], -11f, 0f);
            _trainTweenPositionArr[i].to = new Vector3(_trainEndPosXArr[i], -11f, 0f);
            _trainTweenPositionArr[i].ResetToBeginning();
            _trainTweenPositionArr[i].enabled = true;
            _trainTweenPositionArr[i].tweenFactor = 0f;
            _trainTweenPositionArr[i].duration = time;
            _trainTweenPositionArr[i].PlayForward();
        }
        
        yield return new WaitForSeconds(time);
        
        tmpTweenPos = _trainTweenPositionArr[0];
        _trainTweenPositionArr.RemoveAt(0);
        _trainTweenPositionArr.Add(tmpTweenPos);
        
        // Small X adjustment for each stopIndex from 0 to 7; any other index leaves it at 0.
        float moveDetal = 0f;
        switch (stopIndex)
        {
            case 0:
                moveDetal = 13;
                break;
            case 1:
                moveDetal = 11;
                break;
            case 2:
                moveDetal = 8;
                break;
            case 3:
                moveDetal = 6;
                break;
            case 4:
                moveDetal = 4;
                break;
            case 5:
                moveDetal = 1;
                break;
            case 6:
                moveDetal = -2;
                break;
            case 7:
                moveDetal = -5;
                break;
        }
        // Stopping distance is (3 + stopIndex) steps of 96 units plus the adjustment. Example:
        // stopIndex 2 gives 5 * 96 + 8 = 488 units over 2 + 2 * 0.5 = 3 s.
        float moveLen = ((3 + stopIndex) * 96 + moveDetal);
        time = 2f + stopIndex * 0.5f;

        for (int i = 0; i < _trainTweenPositionArr.Count; ++i)
        {
            _trainTweenPositionArr[i].animationCurve = _generalV2GunRotate.LateConfessionSpeedDownAni;
            _trainTweenPositionArr[i].from = new Vector3(_trainStartPosXArr[i], -11f, 0f);
            _trainTweenPositionArr[i].to = new Vector3(_trainStartPosXArr[i] - moveLen, -11f, 0f);
            _trainTweenPositionArr[i].ResetToBeginning();
            _trainTweenPositionArr[i].enabled = true;
            _trainTweenPositionArr[i].tweenFactor = 0f;
            _trainTweenPositionArr[i].duration = time;
            _trainTweenPositionArr[i].PlayForward();
        }
        
        // Waits 0.1 s past the tween, then shows the reward tip and restores the start label and
        // the buttons.
        yield return new WaitForSeconds(time + 0.1f);
        Proxy.rewardTipProxy.show();
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);

        Btn_draw.isEnabled = true;
        Btn_drawTen.isEnabled = true;
        Btn_addDrawProp.isEnabled = true;
        Btn_openExchangePanel.isEnabled = true;
        Btn_detail.isEnabled = true;
    }

	protected override void handlerHideEvent(GameObject obj)
	{
		// Close requests are ignored while this is false, which covers the time from
		// PlayCellOverTurn until onBtnShowList starts.
		if(bCanCloseWhenDraw)
		{
			Proxy.lateConfessionProxy.hide();
			Proxy.rewardTipProxy.hide();
			base.handlerHideEvent(null);
		}
	}
	
	protected virtual void handlerAddDrawProp(GameObject obj)
    {
        // Opens the exchange tip for the id of the item a draw costs.
        Proxy.exchangeTipProxy.show(_limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemId);
    }
	
	public virtual void updateDrawNeedPropNum()
    {
		// Unity's null check on the label; if the label is missing, the text is left unset.
		if(Txt_drawNeedPropNum)
		{
			// Shows owned over needed, e.g. "3/1" when holding 3 against a cost of 1.
			Txt_drawNeedPropNum.text = (Model.userVo.getItemValue(_limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem) + "/" + _limitActivityBaseDataArr[_curLimitActivityIndex].DrawNeedItem.ItemNum);
		}
    }

    public virtual void updateExchangeNeedNum()
    {
        Txt_exchangeNeedNum.text = (Model.userVo.getItemValue(_limitActivityBaseDataArr[_curLimitActivityIndex].ExchangeNeedItem) + "/" + _limitActivityBaseDataArr[_curLimitActivityIndex].ExchangeNeedItem.ItemNum);
        
        //计算抽奖券红点
        Img_openExchangeRed.SetActive(false);
        // The red dot shows only once the owned count reaches the exchange cost; e.g. 5 owned
        // against a cost of 5 shows it, and 4 hides it.
        if(Model.userVo.getItemValue(_limitActivityBaseDataArr[_curLimitActivityIndex].ExchangeNeedItem) >= _limitActivityBaseDataArr[_curLimitActivityIndex].ExchangeNeedItem.ItemNum)
        {
            Img_openExchangeRed.SetActive(true);
        }
    }
	
	public void showSkillDetailItem(int skillID, float posY)
	{
		// Passes skillID, X 163.6 and posY to the panel data, and moves the bgJiantou child to the
		// same point.
		_skillDetailItem.gameObject.SetActive(true);
		_skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(163.6f, posY), new Vector3(0f, 0f, 90f)));
		GameObject Img_jiantou = Utils.FindChildByType<GameObject>(_skillDetailItem.transform, "bgJiantou");
		Img_jiantou.transform.localPosition = new Vector3(163.6f, posY, 0f);
	}
	public void hideSkillDetailItem()
	{
		_skillDetailItem.gameObject.SetActive(false);
	}
}
