/*
 * Runs a grid turntable draw. Cells turnItem1.. each hold one drop id, and a highlight object
 * bgShow moves over their positions. After a single draw, PlayCellOverTurn flips every cell,
 * reshuffles so the drawn drop gets slot nOnceDrawPosIndex, and starts onBtnShowRepeat, which
 * loops the highlight. Pressing draw again runs onBtnShowList, which slows the highlight to a stop
 * on that slot and then re-enables the buttons and shows the reward tip. Txt_start being active
 * means the draw button starts a draw; otherwise it stops the highlight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LimitActivityTurnTableLayer : LimitActivityBaseLayer
{
    /// <summary>
    /// Cleared by PlayCellOverTurn and set again when onBtnShowList starts; handlerHideEvent
    /// refuses to hide while it is false.
    /// </summary>
    protected bool bCanCloseWhenDraw = true;
    protected bool bDrawRunning = false;

    /// <summary>
    /// Cell that onBtnShowRepeat last highlighted, or -1 before any; onBtnShowList continues from
    /// the cell after it.
    /// </summary>
    protected int startScrollIndex;
    /// <summary>
    /// Stop cell of the last slowdown; the next onBtnShowRepeat starts its first pass here.
    /// </summary>
    protected int lastStopIndex = 0;
    protected int nDrawCellCnt;
    /// <summary>
    /// Slot of the drawn drop after the reshuffle in updateTurnItemRewardItem, and the target
    /// passed to onBtnShowList.
    /// </summary>
    protected int nOnceDrawPosIndex;

    /// <summary>
    /// The lists below run parallel, with one entry per turnItem child found in initSelf.
    /// </summary>
    protected List<Vector2> turnItemPos = new List<Vector2>();
    protected List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
    protected List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    protected List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
    /// <summary>
    /// Drop ids by cell. It starts as DropFromId upward and is replaced by the shuffled list on
    /// each update.
    /// </summary>
    protected List<int> turnItemDropIdArr = new List<int>();
    public List<int> TurnItemDropIdArr
    {
        get { return turnItemDropIdArr; }
    }
    protected GameObject bgShow;

    private UILabel Txt_exchangeScoreNum;
    protected UILabel Txt_drawNeedPropNum;

    protected UIButton Btn_draw;
    protected UIButton Btn_drawTen;
    public GameObject Txt_start;
    public GameObject Txt_end;

    private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
    protected UIButton Btn_addDrawProp;
    private List<CommonItem> exchangeItemArr = new List<CommonItem>();


	public override void show ()
	{
		base.show ();
		// Reshuffles the cells on every show, without placing a drawn drop.
		updateTurnItemRewardItem (true);
	}

    protected override void initSelf()
    {
        base.initSelf();
        startScrollIndex = -1;
        lastStopIndex = 0;
        // The range is inclusive: DropFromId 5 and DropToId 16 give 12 cells.
        nDrawCellCnt = DropToId - DropFromId + 1;

        Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
        UIEventListener.Get(Btn_draw.gameObject).onClick = handlerDrawEvent;
        Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = handlerDrawTenEvent;
		bgShow =Utils.FindChildByType<GameObject>(transform, "bgShow");
        Txt_start = Utils.FindChild(transform, "Txt_start").gameObject;
        Txt_end = Utils.FindChild(transform, "Txt_end").gameObject;

        Txt_end.SetActive(false);
        Txt_start.SetActive(true);

        Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(transform, "Txt_drawNeedPropNum");
        updateDrawNeedPropNum();

        for (int i = 0; i < nDrawCellCnt; i++)
        {
            // Children are numbered from turnItem1; a missing one is skipped and adds nothing to
            // the parallel lists.
            Transform trans = Utils.FindChild(transform, "turnItem" + (i + 1));
            if (trans == null)
            {
                continue;
            }
            BaseRewardItem rewardItem = Utils.FindChild(trans, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
            turnItemPos.Add(new Vector2(trans.position.x, trans.position.y));
            turnItemRewardItemArr.Add(rewardItem);

            TweenRotation front = Utils.FindChildByType<TweenRotation>(trans, "front");
            TweenRotation back = Utils.FindChildByType<TweenRotation>(trans, "back");
            // Fronts start visible and backs hidden, with both tweens idle until PlayCellOverTurn
            // plays them.
            if (front)
            {
                front.enabled = false;
                front.gameObject.SetActive(true);
            }
            if (back)
            {
                back.enabled = false;
                back.gameObject.SetActive(false);
            }
            turnItemRewardFrontArr.Add(front);
            turnItemRewardBackArr.Add(back);
            turnItemDropIdArr.Add(DropFromId + i);
        }

        Btn_addDrawProp = Utils.FindChildByType<UIButton>(transform, "Btn_addDrawProp");
		UIEventListener.Get(Btn_addDrawProp.gameObject).onClick = handlerAddDrawProp;

        if (bgShow)
        {
			// Parks the highlight on the first cell.
			bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);
        }
    }

    protected virtual void updateTurnItemRewardItem(bool bFirstEnter = false,int drawId = 0)
    {
        List<int> DropIdArr = Utils.RandomSortList<int>(turnItemDropIdArr);

        if(bFirstEnter == false)
        {
            // If several drops are flagged special, the last one wins; it stays 0 when none is.
            int nSpecialPosIndex = 0;
            for(int i=0;i<DropIdArr.Count;i++)
            {
                if (BaseData.DropBaseMap[DropIdArr[i]].IsSpecial == 1)
                {
                    nSpecialPosIndex = i;
                }
                if (BaseData.DropBaseMap[DropIdArr[i]].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                }
            }
            // The int Random.Range(0, 11) gives 0..10, so 8 of 11 outcomes move the special drop
            // to a slot within two of the drawn one, clamped to the grid. Example: drawn slot 1
            // with offset -2 gives -1, clamped to 0, and the two drops are swapped.
            if (UnityEngine.Random.Range(0,11) < 8)
            {
                int endPos = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
                endPos = System.Math.Max(0, System.Math.Min(nDrawCellCnt-1, endPos));
                int temp = DropIdArr[nSpecialPosIndex];
                DropIdArr[nSpecialPosIndex] = DropIdArr[endPos];
                DropIdArr[endPos] = temp;
            }
            // The swap may have moved the drawn drop, so its slot is searched again by drop id.
            for (int i = 0; i < DropIdArr.Count; i++)
            {
                if (DropIdArr[i] == drawId)
                {
                    nOnceDrawPosIndex = i;
                    break;
                }
            }
        }
		turnItemDropIdArr = DropIdArr;
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            if (i < turnItemRewardItemArr.Count)
            {
                // Each cell shows the minimum item count of its drop row.
                turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
            }
        }

    }

    //抽到少次数时展示
    public virtual System.Collections.IEnumerator onBtnShowRepeat()
    {
        // The first pass starts at the last stop cell; later passes cycle through every cell, 0.09
        // s per step, until the coroutine is stopped.
        for (int i = lastStopIndex; i < nDrawCellCnt; i++)
        {
            bgShow.gameObject.transform.position = new Vector3( turnItemPos[i].x, turnItemPos[i].y, 0);
            startScrollIndex = i;
            yield return new WaitForSeconds(0.09f);
        }
        while (true)
        {
            for (int i = 0; i < nDrawCellCnt; i++)
            {
				bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
                startScrollIndex = i;
                yield return new WaitForSeconds(0.09f);
            }
        }
    }


    public virtual System.Collections.IEnumerator onBtnShowList(int stopIndex)
    {
        bCanCloseWhenDraw = true;
        lastStopIndex = stopIndex;
        bgShow.gameObject.SetActive(true);
        float time = 0.09f;

        //随机方向减速停止帧数
        int slowNum = UnityEngine.Random.Range(nDrawCellCnt / 2 + 1, nDrawCellCnt);
        //从当前位置开始，减速帧数停止
        int slowIndex = (stopIndex - slowNum);
        //防止出现负数
        while (slowIndex < 0)
        {
            slowIndex += nDrawCellCnt;
        }
        int i = 0;

        //这里判断是否是从末位转跳到了首位，若是则补帧
        if (slowIndex < startScrollIndex)
        {
            for (int repeat = 0; repeat < 1; repeat++)
            {
                int start = 0;
                if (repeat == 0)
                {
                    start = startScrollIndex + 1;
                }
                for (int j = start; j < DropToId - DropFromId; j++)
                {
					bgShow.gameObject.transform.position = new Vector3(turnItemPos[j].x, turnItemPos[j].y, 0);
                    yield return new WaitForSeconds(time);
                }

            }
        }
        else
        {
            // Otherwise the fast run continues from the cell after the current highlight.
            i = startScrollIndex + 1;
        }

        for (; i <= slowIndex; i++)
        {
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
            yield return new WaitForSeconds(time);
        }

        // Each slow step waits detalTime longer than the one before. Example: slowNum 7 gives (1.2
        // - 0.09) / 7 ≈ 0.159, so the first slow wait is about 0.09 + 2 * 0.159 ≈ 0.41 s.
        float detalTime = (1.2f - time) / slowNum;
        time += detalTime; //第一帧停顿时间

        for (int slowStep = 0; slowStep < slowNum; )
        {
            // Wraps past the last cell back to 0.
            if (i >= nDrawCellCnt)
            {
                i -= nDrawCellCnt;
            }
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
            slowStep++;
            i++;
            time += detalTime;
            // There is no wait after the final step, so the stop and the button reset come at
            // once.
            if (slowStep != slowNum)
            {
                yield return new WaitForSeconds(time);
            }
        }
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);

        Btn_draw.isEnabled = true;
        Btn_drawTen.isEnabled = true;
        Btn_addDrawProp.isEnabled = true;
        callAfterDraw();
        // A short pause before the reward tip; bDrawRunning is cleared only after it.
        yield return new WaitForSeconds(0.1f);
        Proxy.rewardTipProxy.show();
        bDrawRunning = false;
    }

    public virtual void PlayCellOverTurn(int drawId)
    {
        bDrawRunning = true;
        bCanCloseWhenDraw = false;
        // Stops the highlight loop and any pending delayed callback before the flip.
        StopAllCoroutines();
        bgShow.SetActive(false);
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            turnItemRewardFrontArr[i].gameObject.SetActive(false);
            turnItemRewardBackArr[i].gameObject.SetActive(true);
            turnItemRewardBackArr[i].ResetToBeginning();
            turnItemRewardBackArr[i].PlayForward();
            // Only the first cell's back tween gets the finish callback, so the reshuffle runs
            // once per flip. The true argument registers it as a one-shot.
            if (i == 0)
            {
                EventDelegate.Add(turnItemRewardBackArr[i].onFinished, delegate {
                    // Reshuffles with the drawn id while the backs are showing, so the fronts
                    // reappear with the new layout.
                    updateTurnItemRewardItem(false, drawId);
                    for (int j = 0; j < nDrawCellCnt; j++)
                    {
                        turnItemRewardFrontArr[j].ResetToBeginning();
                        turnItemRewardFrontArr[j].gameObject.SetActive(true);
                        turnItemRewardFrontArr[j].PlayForward();
                        if (j == 0)
                        {
                            EventDelegate.Add(turnItemRewardFrontArr[j].onFinished, delegate {
                                // One second after the fronts finish, the draw button comes back
                                // as the stop button and the highlight loop begins.
                                StartCoroutine(Utils.callFuncAfterDelayTime(1f,delegate{
                                    Btn_draw.isEnabled = true;
                                    bgShow.SetActive(true);
                                    StartCoroutine(onBtnShowRepeat());
                                }));
                                
                            }, true);
                        }
                    }
                }, true);
            }
        }
    }

    protected virtual void handlerDrawEvent(GameObject obj)
    {
        // Txt_start active means this press starts a draw; otherwise it stops the loop started by
        // PlayCellOverTurn.
        if (Txt_start.activeInHierarchy) //抽奖
        {
            if (Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true) == false)
            {
                return;
            }
            if (bgShow)
            {
                bgShow.SetActive(false);
            }
            Txt_start.SetActive(false);
            Txt_end.SetActive(true);
            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
            Btn_addDrawProp.isEnabled = false;
            callBeforeDraw();
            new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
        }
        else //停止抽奖
        {
            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
            // Ends the repeat loop and slows the highlight to the drawn slot.
            StopAllCoroutines();
            StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
    }
    /// <summary>
    /// Empty hooks for subclasses, called just before the request and just after the stop.
    /// </summary>
    protected virtual void callBeforeDraw()
    {
        
    }
    protected virtual void callAfterDraw()
    { 
        
    }

    protected virtual void handlerDrawTenEvent(GameObject obj)
    {
        if (Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, 10 * DrawNeedItem.ItemNum, true) == false)
        {
            return;
        }
        new EventDrawRqst(FeatureTimeKey, true, 0, 0).send();
    }

    protected override void handlerHideEvent(GameObject obj)
    {
        // Hiding is refused from PlayCellOverTurn until onBtnShowList begins.
        if (!bCanCloseWhenDraw)
        {
            return;
        }
        base.handlerHideEvent(obj);
    }

	protected virtual void handlerAddDrawProp(GameObject obj)
	{
		if (bDrawRunning) {
			return;
		}
		Proxy.exchangeTipProxy.show (DrawNeedItem.ItemId);
	}



    public virtual void updateDrawNeedPropNum()
    {
        if (Txt_drawNeedPropNum)
        {
            // Shows the count with the "次" unit suffix.
            Txt_drawNeedPropNum.text = Model.userVo.getItemValue(DrawNeedItem) + "次";
        }
    }

}
