/*
 * Runs the twelve-cell turntable screen: it binds the UI once, lays out the current tab's rewards
 * on the cells and animates single draws. A single draw takes two presses. The first press checks
 * the cost and sends the request. The proxy's reward handler then calls PlayCellOverTurn, which
 * flips all cells, places the drawn item and starts a looping highlight. The second press spins
 * that highlight to a stop on the drawn cell. A ten draw only sends a request. bDrawRunning is set
 * during the single-draw sequence to block going back and switching tabs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using protocol;

public class TurnTableTwoView : ModuleBaseView
{
    public UILabel labFeal;
    public TweenLoopFill exp;
    
    public UnityEngine.GameObject btnBack;
    public UnityEngine.GameObject btnShop;

    private List<CommonItem> userMoneyShowItems = new List<CommonItem>();

	// tabGrid
	public DataGroup tabGrid;
    public List<TurnTableTwoTabItemVo> tabList = new List<TurnTableTwoTabItemVo>();

    public TurnTableShopPanel turnTableShopPanel;
	
    /// <summary>
    /// Tab order and labels; redrawTabGrid creates one tab for each entry.
    /// </summary>
    private Dictionary<LOTTERY_TYPE, string> tab2Name = new Dictionary<LOTTERY_TYPE, string>(){
        {LOTTERY_TYPE.DRAW_HERO, "英雄"},
        {LOTTERY_TYPE.DRAW_SKIN, "皮肤"},
    };

    /// <summary>
    /// show calls init every time, so this flag keeps one instance from binding its UI and adding
    /// cells twice.
    /// </summary>
    private bool isInit = false;

    public TurnTableTwoView()
    {
    
    }

    private UILabel oneNum;
    private GameObject bgShow;
    private UIButton Btn_draw;
    private UIButton Btn_drawTen;

    public GameObject Txt_start;
    public GameObject Txt_end;
    public GameObject Txt_endGray;

    public GameObject Txt_startTen;
    public GameObject Txt_startTenGray;
    
    /// <summary>
    /// World positions of the twelve cells, index-aligned with turnItemRewardItemArr and both tween
    /// lists; bgShow is moved between these.
    /// </summary>
    private List<Vector2> turnItemPos = new List<Vector2>();

    private List<TurnTableTwoItem> turnItemRewardItemArr = new List<TurnTableTwoItem>();
    private List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    private List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();

    protected bool bDrawRunning = false;
    /// <summary>
    /// Cell where the looping highlight last stood; the final spin's first round resumes from the
    /// next cell. The value -1 makes that round start at cell 0.
    /// </summary>
    private int startScrollIndex = -1;
    /// <summary>
    /// Cell the last spin stopped on; onBtnShowRepeat starts its first pass here.
    /// </summary>
    private int lastStopIndex = 0;


    private int nDrawCellCnt = 12;
    /// <summary>
    /// Cell holding the single-draw item, set by updateTurnItemRewardItem and used as the spin's
    /// stop cell.
    /// </summary>
    private int nOnceDrawPosIndex = 0;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;



        userMoneyShowItems.Clear();

        // Currency types for the money bar, paired by index with tydeId; the ITEM entry with id 12
        // is the same item the draw costs are checked against.
        List<ITEM_TYPE> tydeType = new List<ITEM_TYPE> {
            ITEM_TYPE.ITEM,
            ITEM_TYPE.DIAM,
            ITEM_TYPE.GOLD,
            ITEM_TYPE.COIN,
            ITEM_TYPE.MEDAL_MONEY
        };

        // 对应类型的 id
        List<int> tydeId = new List<int> {
            12,
            0,
            0,
            0,
            0,
        };

        for (int i = 0; i < tydeType.Count; i++)
        {
            var item = new CommonItem();
            item.ItemType = tydeType[i];
            item.ItemId = tydeId[i];
            userMoneyShowItems.Add(item);
        }



        Utils.addUIItemComponent(this, new string[] {
            "turnTableShopPanel"
        }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[]{"btnBack", "btnShop"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[]{"tabGrid"}, "tab");
        Utils.setUiItemWithSameName(this, new string[]{"exp"}, "center/exp");
        Utils.setUiItemWithSameName(this, new string[] { "labFeal" }, "center");

        oneNum = Utils.FindChildByType<UILabel>(transform, "oneNum");
        // Shows the single-draw cost, the same VariableBaseMap[16] value that handlerDrawEvent
        // checks.
        oneNum.text = BaseData.VariableBaseMap[16].intValue.ToString();

        // The grid renders tabList, which redrawTabGrid refills before calling flushData.
        tabGrid.init(tabList, typeof(TurnTableTwoTabItem));

        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnShop).onClick = onClickShop;


        GameObject btnProbabilityObj = Utils.FindChild(transform, "Btn_probability").gameObject;
        UIEventListener.Get(btnProbabilityObj).onClick = (go) =>
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.turnTableTwoProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        startScrollIndex = -1;
        
        lastStopIndex = 0;
        nDrawCellCnt = 12;
        Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
        UIEventListener.Get(Btn_draw.gameObject).onClick = handlerDrawEvent;

        Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = handlerDrawTenEvent;

        bgShow = Utils.FindChild(transform, "bgShow").gameObject;

        Txt_start = Utils.FindChild(transform, "Txt_start").gameObject;
        Txt_end = Utils.FindChild(transform, "Txt_end").gameObject;
        Txt_endGray = Utils.FindChild(transform, "Txt_endGray").gameObject;

        Txt_startTen = Utils.FindChild(transform, "Txt_startTen").gameObject;
        Txt_startTenGray = Utils.FindChild(transform, "Txt_startTenGray").gameObject;


        Txt_end.SetActive(false);
        Txt_endGray.SetActive(false);
        Txt_start.SetActive(true);

        Txt_startTenGray.SetActive(false);
        Txt_startTen.SetActive(true);


        // Cells are named turnItem1 to turnItem12, each with a front face that holds the reward
        // item and a back face. Only the fronts start visible, and both tweens stay disabled until
        // PlayCellOverTurn.
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            Transform turnItem = Utils.FindChild(transform, "turnItem" + (i+1));

            TurnTableTwoItem rewardItem = Utils.FindChild(turnItem, "front").gameObject.AddComponent<TurnTableTwoItem>();
            
            turnItemPos.Add(new Vector2 (turnItem.position.x, turnItem.position.y));
            turnItemRewardItemArr.Add(rewardItem);

            TweenRotation frontTween = Utils.FindChild(turnItem, "front").gameObject.GetComponent<TweenRotation>();
            TweenRotation backTween = Utils.FindChild(turnItem, "back").gameObject.GetComponent<TweenRotation>();
            frontTween.enabled = false;
            backTween.enabled = false;

            frontTween.gameObject.SetActive(true);
            backTween.gameObject.SetActive(false);

            turnItemRewardFrontArr.Add(frontTween);
            turnItemRewardBackArr.Add(backTween);

        }



        // The first layout only shuffles the tab's items; no drawn item is placed yet.
        updateTurnItemRewardItem(true);

        bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);

    }




    protected virtual void handlerDrawEvent(GameObject obj)
    {
        // Txt_start is active before a draw. After the flip, PlayCellOverTurn shows Txt_end
        // instead, so the same button then stops the highlight.
        if (Txt_start.activeInHierarchy)
        {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 12, BaseData.VariableBaseMap[16].intValue, true))
            {
                return;
            }

            bgShow.SetActive(false);

            Txt_start.SetActive(false);
            Txt_end.SetActive(false);
            Txt_endGray.SetActive(true);

            Txt_startTen.SetActive(false);
            Txt_startTenGray.SetActive(true);

            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
            
            // The reply arrives in the proxy's onHeroReward, which calls PlayCellOverTurn when one
            // id comes back.
            new HeroLotteryRewardRqst(Proxy.turnTableTwoProxy.selectedTab, 1).send();
        }
        else
        {
            
            Txt_start.SetActive(false);
            Txt_end.SetActive(false);
            Txt_endGray.SetActive(true);

            Txt_startTen.SetActive(false);
            Txt_startTenGray.SetActive(true);

            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;

            // Stops onBtnShowRepeat before the final spin, so only one coroutine moves bgShow.
            this.StopAllCoroutines();
            this.StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
    }

    
    /// <summary>
    /// Only sends the request; a reply with several ids goes to the slow reward tip, not the
    /// turntable.
    /// </summary>
    protected virtual void handlerDrawTenEvent(GameObject obj)
    { 
        // 消耗东西不足

        if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 12, BaseData.VariableBaseMap[16].intValue * 10, true))
        {
            return;
        }

        new HeroLotteryRewardRqst(Proxy.turnTableTwoProxy.selectedTab, 10).send();

    }


    private void onClickShop(GameObject go)
    {
        turnTableShopPanel.show();
    }

    private void onClickBack(GameObject go)
    {
        if (bDrawRunning)
        {
            return;
        }

        Proxy.turnTableTwoProxy.hide();
    }

    /// <summary>
    /// Spins bgShow to stop on stopIndex: two fast rounds, a fast run up to slowIndex, then slowNum
    /// slower steps. slowIndex is stopIndex minus slowNum, wrapped into 0 to 11, so the slow steps
    /// end exactly on stopIndex. For stopIndex 3 and slowNum 10, slowIndex is 5 and the slow steps
    /// visit 6 to 11, then 0 to 3.
    /// </summary>
    public IEnumerator onBtnShowList(int stopIndex)
    {
        lastStopIndex = stopIndex;
        
        bgShow.gameObject.SetActive(true);
        float time = 0.05f;
        // Random.Range on ints excludes the upper bound, giving 9 to 11 slow steps.
        int slowNum = UnityEngine.Random.Range(9, 12);
        int slowIndex = stopIndex - slowNum;

        while (slowIndex < 0)
        {
            slowIndex = slowIndex + nDrawCellCnt;
        }

        for (int round = 0; round < 2; round++)
        {
            int offset = 0;
            if (round == 0)
            {
                offset = startScrollIndex + 1; // 第一轮需要从首次停止时的下一位开始，   
            }
            for (int cnt = offset; cnt < nDrawCellCnt-1; cnt++)
            {

                bgShow.gameObject.transform.position = new Vector3(turnItemPos[cnt].x, turnItemPos[cnt].y, 0);

                yield return new WaitForSeconds(time);
            }
        }


        int i = 0;
        for (; i <= slowIndex; i++)
        {

            bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);

            yield return new WaitForSeconds(time);
        }

        // Each slow step waits 1.12 / slowNum longer than the one before; with slowNum 10 the
        // first wait is 0.304 s.
        time = 0.08f + 1.12f / slowNum;

        var slowStep = 0;

        while (slowStep < slowNum)
        {
            // i starts at slowIndex + 1 and rises at most to slowIndex + slowNum, at most 22, so a
            // single subtraction keeps it in range.
            if (i >= nDrawCellCnt)
            {
                i = i - nDrawCellCnt;
            }

            bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);

            slowStep++;
            i++;

            time += 1.12f / slowNum;

            // The last step has no wait of its own; the 0.1 s pause below follows instead.
            if (slowStep == slowNum)
            {
                continue;
            }
            else
            {
                yield return new WaitForSeconds(time);
            }

        }
        yield return new WaitForSeconds(0.1f);

        // Restores the idle start state, then shows the reward tip that onHeroReward filled.
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);
        Txt_endGray.SetActive(false);
        Txt_startTen.SetActive(true);
        Txt_startTenGray.SetActive(false);

        Btn_draw.isEnabled = true;
        Btn_drawTen.isEnabled = true;


        //奖励提示
        Proxy.rewardTipProxy.show();

        redrawCenter();

        bDrawRunning = false;
    }



    /// <summary>
    /// Flips every cell to its back. When cell 0's back tween finishes, the rewards are laid out
    /// again with the drawn item placed, and every front flips in. Only cell 0's tweens carry the
    /// callbacks that start each next stage.
    /// </summary>
    public void PlayCellOverTurn()
    {
        bDrawRunning = true;
        // Stops any coroutine still moving bgShow before the flip starts.
        this.StopAllCoroutines();

        for (int i = 0; i < nDrawCellCnt; i++)
        {
            turnItemRewardFrontArr[i].gameObject.SetActive(false);
            turnItemRewardBackArr[i].gameObject.SetActive(true);

            turnItemRewardBackArr[i].ResetToBeginning(); 

 
			turnItemRewardBackArr[i].PlayForward();

          
            if (i == 0)
            {
                EventDelegate.Add(turnItemRewardBackArr[i].onFinished, delegate
                {
                    // Called without bFirstEnter, so the drawn item's cell is recorded in
                    // nOnceDrawPosIndex.
                    updateTurnItemRewardItem();

                    for (int j = 0; j < nDrawCellCnt; j++)
                    {
                        turnItemRewardFrontArr[j].ResetToBeginning();
                        turnItemRewardFrontArr[j].gameObject.SetActive(true);
						turnItemRewardFrontArr[j].PlayForward();

					


                        if (j == 0)
                        {
                            EventDelegate.Add(turnItemRewardFrontArr[j].onFinished, delegate
                            {
                    
                                // After the delayed callback, only Btn_draw is enabled again, now
                                // with Txt_end, and the highlight loops until that button is
                                // pressed; Btn_drawTen waits for the spin to end.
                                StartCoroutine(Utils.callFuncAfterDelayTime(1, () =>
                                {
                                    Btn_draw.isEnabled = true;
                                    Txt_end.SetActive(true);
                                    Txt_endGray.SetActive(false);
                                    bgShow.SetActive(true);

                                    StartCoroutine(onBtnShowRepeat());


                                }));

                            });
                        }
                    }

                    
                });


            }
        }
    }

    public override void show()
    {
        // init binds only once for each instance; later shows just redraw.
        init();
        gameObject.SetActive(true);
        
        Proxy.userMoneyProxy.show(userMoneyShowItems);

        turnTableShopPanel.hide();

        redraw();
    }

    public void redraw()
    {
        redrawTabGrid();
        redrawCenter();
    }

    public void redrawCenter()
    {
        var nCurShowFeal = Proxy.turnTableTwoProxy.fealValue;

        int nMaxFeal = BaseData.VariableBaseMap[83].intValue;//限定招募exp最大值



        labFeal.text = nCurShowFeal.ToString();
        // The fill is the current value over the maximum; 30 of 100 gives 0.3.
        exp.setEndValue((float)nCurShowFeal / (float)nMaxFeal);
    }

    /// <summary>
    /// Ignored while a draw runs or when the tab is already selected. Otherwise it lays the cells
    /// out again for the new tab and rebuilds the tabs, so their selected flags refresh.
    /// </summary>
    public void selectTab(LOTTERY_TYPE shopTabEnum)
    {
        if (bDrawRunning)
        {
            return;
        }

        if (Proxy.turnTableTwoProxy.selectedTab == shopTabEnum)
        {
            return;
        }

        Proxy.turnTableTwoProxy.selectedTab = shopTabEnum;

        updateTurnItemRewardItem(true);

        redrawTabGrid();
    }

    private void redrawTabGrid()
    {
        tabList.Clear();

        foreach (var shopTabEnum in tab2Name.Keys)
        {
            var labName = tab2Name[shopTabEnum];
            tabList.Add(new TurnTableTwoTabItemVo(labName, shopTabEnum));
        }
        tabGrid.flushData();
    }

    /// <summary>
    /// Filters and shuffles the proxy's list again, then fills the twelve cells from its first
    /// twelve entries, so the tab must supply at least twelve. After a single draw, it also finds
    /// the drawn item's cell and may move the special item near it.
    /// </summary>
    private void updateTurnItemRewardItem(bool bFirstEnter = false)
    {
        Proxy.turnTableTwoProxy.resetHeroLuckList();

        Proxy.turnTableTwoProxy.heroLuckList = Utils.RandomSortList(Proxy.turnTableTwoProxy.heroLuckList);

        if(!bFirstEnter && Proxy.turnTableTwoProxy.getHeroLuckList.Count == 1)
        {

            int nSpecialPos = 0;
            // If several entries share an id, the later one wins; nSpecialPos stays 0 when
            // nSpecialId is not in the list.
            for (int i = 0; i < Proxy.turnTableTwoProxy.heroLuckList.Count; i++)
            {
                if (Proxy.turnTableTwoProxy.heroLuckList[i].id == Proxy.turnTableTwoProxy.nSpecialId)
                {
                    nSpecialPos = i;
                }

                if (Proxy.turnTableTwoProxy.heroLuckList[i].id == Proxy.turnTableTwoProxy.getHeroLuckList[0])
                {
                    nOnceDrawPosIndex = i;
                }
            }

            // Random.Range on ints excludes the upper bound, so 8 of 11 outcomes move the special
            // item to a cell within two of the drawn one, clamped to 0 to 11.
            if (UnityEngine.Random.Range(0, 11) < 8)
            { 
                //正负2个格子
                int nNewPos = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
                nNewPos = Math.Max(0, Math.Min((nDrawCellCnt - 1), nNewPos));

                //交换不重复
                var tempData = Proxy.turnTableTwoProxy.heroLuckList[nNewPos];
                Proxy.turnTableTwoProxy.heroLuckList[nNewPos] = Proxy.turnTableTwoProxy.heroLuckList[nSpecialPos];
                Proxy.turnTableTwoProxy.heroLuckList[nSpecialPos] = tempData;
            }

            


            // The swap can move the drawn item itself, for example when nNewPos equals its cell,
            // so its index is looked up again.
            for (int i = 0; i < Proxy.turnTableTwoProxy.heroLuckList.Count; i++)
            {
                if (Proxy.turnTableTwoProxy.heroLuckList[i].id == Proxy.turnTableTwoProxy.getHeroLuckList[0])
                {
                    nOnceDrawPosIndex = i;
                    break;
                }
            }
        }
        

        for (int i = 0; i < nDrawCellCnt; i++)
        {
            CommonItem rewardItem = new CommonItem();
            rewardItem = Proxy.turnTableTwoProxy.heroLuckList[i].item;

            turnItemRewardItemArr[i].updateData(new TurnTableTwoItemVo(rewardItem, rewardItem.ItemNum));
        }
    }

    /// <summary>
    /// Loops the highlight from lastStopIndex until stopped, recording each cell in
    /// startScrollIndex so the next spin continues from there.
    /// </summary>
    private IEnumerator onBtnShowRepeat()
    {
        

        for (int i = lastStopIndex; i < nDrawCellCnt; i ++)
        {
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
            startScrollIndex = i;
            yield return new WaitForSeconds(0.05f);
        }

        while (true)
        {

            for (int i = 0; i < nDrawCellCnt; i++)
            {
                bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
                startScrollIndex = i;
                yield return new WaitForSeconds(0.05f);
            }
            
        }
    }

    /// <summary>
    /// Closes the money bar and destroys the view object after hiding it.
    /// </summary>
    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
        GameObject.Destroy(gameObject);
    }
}
