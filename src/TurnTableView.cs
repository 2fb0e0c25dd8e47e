/*
 * Drives the hero lucky-draw turntable screen. dataGroup shows the wheel's prize slots and
 * dataGroup1 shows the results won so far. redraw fills the wheel from
 * Proxy.turnTableProxy.heroLuckList, records each slot's world position in
 * Proxy.turnTableProxy.list and starts the free-refresh countdown. StartLuckTurnTable then moves a
 * highlight over those positions for each result. It pauses on hero or skin prizes while the tip
 * is open, flies an effect to the result slot, adds the prize to the result grid and finally
 * re-enables the buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;



public class TurnTableView : ModuleBaseView
{
    bool isInit = false;

    public DataGroup dataGroup;
    public DataGroup dataGroup1;
    public UISprite bgUI;
    public UISprite light1;
    public UISprite bgShow;
    public GameObject btnOne;
    public GameObject btnTen;
    public GameObject btnBack;
    public GameObject btnRefresh;
    public GameObject btnRefreshFree;
    public GameObject effectAdornPanel;
    public UILabel timeLabel;
    public UILabel oneNum;
    public UILabel tenNum;
    public UILabel refreshNum;
    public TurnTableCardItem turnTableCardItem;

    /// <summary>
    /// countdown is passed to Proxy.timeProxy.getTimeSpan each second; a span of zero or less
    /// switches the view to the free refresh button.
    /// </summary>
    public long countdown;

    private TimeSpan nowTime;
    private List<CommonItem> commonItems = new List<CommonItem>();  

    public TweenPosition effectAdorn;
    /// <summary>
    /// Set when the countdown runs out and cleared by a free refresh. setButtonActive reads it to
    /// show the free button instead of the paid one.
    /// </summary>
    bool ifFreeShow = false;

    public int randomSeed = 0;

    void init()
    {
        if (isInit)
            return;

        isInit = true;

        commonItems.Clear();
        // The five types pair up by index with idList: ITEM uses id 12, the item the draw and
        // refresh buttons cost, and the others use id 0.
        List<ITEM_TYPE> typeList = new List<ITEM_TYPE>() { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN, ITEM_TYPE.MEDAL_MONEY };
        List<int> idList = new List<int>() {12, 0, 0, 0, 0};
        for (int i = 0; i < typeList.Count; i++)
        {
            CommonItem item = new CommonItem();
            item.ItemType = typeList[i];
            item.ItemId = idList[i];
            commonItems.Add(item);
        }

        Utils.addUIItemComponent(this, new[] { "turnTableCardItem" });

        Utils.setUiItemWithSameName(this, new[] { "dataGroup", "dataGroup1", "bgUI", "light1", "bgShow", "btnOne", "btnTen", "btnBack", "btnRefresh", "btnRefresh" , "timeLabel", "btnRefreshFree"});
        Utils.setUiItemWithSameName(this, new[] { "oneNum" }, "btnOne");

        Utils.setUiItemWithSameName(this, new[]{"effectAdornPanel"});
        Utils.setUiItemWithSameName(this, new[] { "effectAdorn" }, "effectAdornPanel");
        
        Utils.setUiItemWithSameName(this, new[] { "tenNum" }, "btnTen");

        Utils.setUiItemWithSameName(this, new[] { "refreshNum" }, "btnRefresh");

        dataGroup.init(turnTablelist, typeof(TurnTableItem));
        dataGroup1.init(turnTablelistReward, typeof(TurnTableItem));

        UIEventListener.Get(btnOne).onClick = onClickBtnOne;
        UIEventListener.Get(btnTen).onClick = onClickBtnTen;
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnRefresh).onClick = onClickRefresh;
        UIEventListener.Get(btnRefreshFree).onClick = onClickRefreshFree;
    }

    void onClickRefresh(GameObject go)
    {
        // A paid refresh costs VAR.ONEKEY_USE_DIAM_NUM of item 12 and sends nothing when
        // costItemEnough fails; the free refresh has no such check.
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 12, BaseData.VariableBaseMap[VAR.ONEKEY_USE_DIAM_NUM].intValue, true))
        {
            return;
        }

        new BaseRqst(MSG.HeroLuckRefresh).send();
    } 

    void onClickRefreshFree(GameObject go)
    { 
        ifFreeShow = false;
        new BaseRqst(MSG.HeroLuckRefresh).send();
    }

    void onClickBack(GameObject go)
    {
        Proxy.turnTableProxy.hide();
    }
    
    
    void onClickBtnTen(GameObject go)
    {
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 12, BaseData.VariableBaseMap[VAR.TURNTABLE_COMMON_TEN_TIMES_NUM].intValue, true))
        {
            return;
        }

        // Earlier results are cleared before the request. The result grid is moved to (-221, 49),
        // while a single draw puts it at the origin.
        turnTablelistReward.Clear();
        dataGroup1.flushData();
        dataGroup1.gameObject.transform.localPosition = new Vector3(-221f, 49f, 0);
        new HeroLuckDrawRqst(true).send();
    }

    void onClickBtnOne(GameObject go)
    {
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 12, BaseData.VariableBaseMap[VAR.TURNTABLE_COMMON_ONE_TIME_NUM].intValue, true))
        {
            return;
        }

        turnTablelistReward.Clear();
        dataGroup1.flushData();
        dataGroup1.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        new HeroLuckDrawRqst(false).send();
    } 

    /// <summary>
    /// Each value in j is a stop position on the wheel, counted from 1, for one draw result in
    /// order.
    /// </summary>
    public void StartLuckTurnTable(List<int> j)
    {
        bgShow.gameObject.SetActive(true);
        StartCoroutine(onBtnShowList(j));
    }

    IEnumerator onBtnShowList(List<int> list)
    {
        for (int j = 0; j < list.Count; j++)
        {
            int turn = 0; //转的圈数
            float time = 0.3f;
            float speedDown = 0;
            // For example, a stop at 15 gives turn 2. A stop at 11 or below gives turn 3, which
            // adds an extra slowing lap.
            if (list[j] <= 11)
            {
                turn = 3;
            }
            else
            {
                turn = 2;
            }
            // With more than one result, turn 0 skips the extra lap and waits start at 0.003 s.
            // The first-lap speed-up leaves that wait unchanged, because 0.003 is below 0.0117.
            if (list.Count > 1)
            {
                turn = 0;
                time = 0.003f;
            }
            int x = 0;
            // Later results run from the slot after the previous stop to the end of the 28-slot
            // ring, each wait 0.001 s longer. They then restart from slot 0 below with speedDown
            // still 0.
            if (j > 0)
            {
                int index = list[j - 1];
                while (index < 28)
                {
                    bgShow.gameObject.transform.position = new Vector3(Proxy.turnTableProxy.list[index].x, Proxy.turnTableProxy.list[index].y, 0);
                    index++;
                    time += 0.001f;
                    yield return new WaitForSeconds(time);
                }
            }
            else
            {
                // First result: two full laps; the first lap speeds up by 0.0117 s a step for as long
                // as the wait is still longer than that step, so it never drops to zero or below.
                while (x < 2)
                {
                    for (int y = 0; y < 28; y++)
                    {
                        bgShow.gameObject.transform.position = new Vector3(Proxy.turnTableProxy.list[y].x, Proxy.turnTableProxy.list[y].y, 0);
                        if (x > 0)
                        {
                            time = time;
                        }
                        else if (time > 0.0117f)
                        {
                            time -= 0.0117f;
                        }
                        yield return new WaitForSeconds(time);
                    }
                    x++;
                }
                if (turn == 3)
                {
                    // Here the slowing covers the extra 28-slot lap plus the final approach, so it
                    // is spread over 24 + stop steps, e.g. 35 for a stop at 11.
                    speedDown = getTheSpeedDown(time, 24 + list[j]);
                    for (int z = 0; z < 28; z++)
                    {
                        bgShow.gameObject.transform.position = new Vector3(Proxy.turnTableProxy.list[z].x, Proxy.turnTableProxy.list[z].y, 0);
                        time += speedDown;

                        yield return new WaitForSeconds(time);
                    }
                }
                else
                {
                    // Worked case for a single stop at 15: after the first lap the wait is about
                    // 0.0075 s (25 steps of 0.0117 taken off 0.3). getTheSpeedDown(0.0075, 15) =
                    // round(2 × (1 − 0.1125) / 225, 4) = 0.0079, added on each of the 15 final
                    // steps.
                    speedDown = getTheSpeedDown(time, list[j]);
                }
            }

            // The highlight covers slots 0 to list[j] − 1, so it ends on the result slot with i
            // equal to the stop position. This indexing assumes each stop is at least 1 and that
            // Proxy.turnTableProxy.list holds at least 28 entries.
            int i = 0;

            while (i < list[j])
            {
                bgShow.gameObject.transform.position = new Vector3(Proxy.turnTableProxy.list[i].x, Proxy.turnTableProxy.list[i].y, 0);
                i++;
                time += speedDown;

                yield return new WaitForSeconds(time);
            }

            // getHeroLuckList[j] gives the prize id won by draw j, which is looked up in
            // heroLuckList to get its item.
            int id = Proxy.turnTableProxy.getHeroLuckList[j];
            if (isHeroSkin(Proxy.turnTableProxy.heroLuckList.Find((y) => y.id == id).item.ItemType))
            {
                
                // isStart is set before the tip opens, so showEffectAdorn below waits until
                // TurnTableTipView clears it on a tap.
                Proxy.turnTableTipProxy.isStart = true;
                Proxy.turnTableTipProxy.selectedId = Proxy.turnTableProxy.heroLuckList.Find((y) => y.id == id).item.ItemId;
                Proxy.turnTableTipProxy.ItemType = Proxy.turnTableProxy.heroLuckList.Find((y) => y.id == id).item.ItemType;
                Proxy.turnTableTipProxy.id = id;
                redrawTurnTableCard(id);
            }
            else 
            {
                Proxy.turnTableTipProxy.isStart = false;
            }
            yield return StartCoroutine(showEffectAdorn(Proxy.turnTableProxy.list[i - 1], j));
        }
        setButtonActive(true);
    }

    /// <summary>
    /// Returns the per-step rise in wait that makes i steps, starting at time, take about one
    /// second: i·time + a·i²/2 = 1 gives a = 2(1 − time·i)/i², rounded to 4 places. If time·i
    /// exceeds 1, the result is negative and the waits shrink.
    /// </summary>
    public float getTheSpeedDown(float time, int i)
    {
        return (float)System.Math.Round((2f * (1 - time * i) / (i * i)), 4);
    }

    /// <summary>
    /// Rebuilds the result grid from draws 0 to j, so after draw j it shows j + 1 prizes. The first
    /// call swaps the bgUI background for the grid.
    /// </summary>
    void redrawTheReward(int j)
    {
        if (!dataGroup1.gameObject.activeInHierarchy)
        {
            dataGroup1.gameObject.SetActive(true);
            bgUI.gameObject.SetActive(false);
        }
        turnTablelistReward.Clear();

        for (int i = 0; i <= j; i++)
        {
            int id = Proxy.turnTableProxy.getHeroLuckList[i];
            CommonItem a = new CommonItem();
            a = Proxy.turnTableProxy.heroLuckList.Find((y) => y.id == id).item;
            turnTablelistReward.Add(new TurnTableItemVo(a, a.ItemNum));
        }

        dataGroup1.flushData();
    }

    public bool isHeroSkin(ITEM_TYPE item)
    {
        switch (item)
        {
            case ITEM_TYPE.HERO:
            case ITEM_TYPE.SKIN:
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                return true;
            default:
                return false;
        }
    }

    public List<TurnTableItemVo> turnTablelist = new List<TurnTableItemVo>();
    public List<TurnTableItemVo> turnTablelistReward = new List<TurnTableItemVo>();


    void Awake()
    {
        init();
    }

    /// <summary>
    /// Polls every 0.5 s until the tip is closed, then sets the tween to run from the wheel slot to
    /// result slot j and shows the effect panel.
    /// </summary>
    IEnumerator showEffectAdorn(Vector3 fromPosition, int j)
    {
        while (Proxy.turnTableTipProxy.isStart)
        {
            yield return new WaitForSeconds(0.5f);
        }

        // Both world positions are converted into the tween's parent space, so from and to use the
        // same local coordinates as its transform.
        effectAdorn.@from = effectAdorn.transform.parent.InverseTransformPoint(fromPosition);
        effectAdorn.to = effectAdorn.transform.parent.InverseTransformPoint(getToPosition(j));

        effectAdornPanel.gameObject.SetActive(true);

        yield return StartCoroutine(delayCloseEffectAdorn(j));
    }

    Vector3 getToPosition(int j)
    {
        return dataGroup1.views[j].gameObject.transform.position;
    }

    /// <summary>
    /// After a fixed 1 s the effect is hidden and the new prize is added to the result grid.
    /// </summary>
    IEnumerator delayCloseEffectAdorn(int j)
    {
        yield return new WaitForSeconds(1f);
        effectAdornPanel.gameObject.SetActive(false);
        redrawTheReward(j);
    }

    public override void show()
    {
        init();

        gameObject.SetActive(true);

        effectAdornPanel.gameObject.SetActive(false);
        Proxy.userMoneyProxy.show(commonItems); 

        redraw();

        StartCoroutine(onLightChange());
    }

    /// <summary>
    /// Alternates light1 between the "liaght1" and "light2" sprites every 0.2 s while the object
    /// stays active.
    /// </summary>
    IEnumerator onLightChange()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.2f);
            light1.spriteName = light1.spriteName == "liaght1" ? "light2" : "liaght1";
        }
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

    void startCountdown()
    {
        // If the span is already zero or less, the free button replaces the paid one at once.
        // ifFreeShow is set only by delayCountdown.
        nowTime = Proxy.timeProxy.getTimeSpan(countdown);

        if (nowTime <= TimeSpan.Zero)
        {
            btnRefreshFree.SetActive(true);
            btnRefresh.SetActive(false);
            timeLabel.gameObject.SetActive(false);
        }

        redrawCountdown();
        StartCoroutine(delayCountdown());
    }

    IEnumerator delayCountdown()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            // The remaining time is read again from timeProxy every second rather than counted
            // down locally. The loop ends at zero, leaving the free button shown.
            nowTime = Proxy.timeProxy.getTimeSpan(countdown);

            if (nowTime <= TimeSpan.Zero)
            {
                ifFreeShow = true;
                btnRefreshFree.SetActive(true);
                btnRefresh.SetActive(false); 
                //更改刷新时间
                timeLabel.gameObject.SetActive(false);
                timeLabel.text = string.Format("刷新时间{0}:{1}:{2}", 0, 0, 0);
                yield break;
            }

            redrawCountdown();
        }
    }

    private void redrawCountdown()
    {
        // The parts are not zero-padded, so 1 h 5 min 9 s shows as 1:5:9, and whole days are
        // dropped.
        timeLabel.text = string.Format("{0}:{1}:{2}后刷新", nowTime.Hours, nowTime.Minutes, nowTime.Seconds);
    }

    public void redraw()
    {
        // Positions are read from dataGroup.views only after redrawTurnTableList has flushed the
        // wheel grid. redrawDefault resets the buttons before startCountdown may switch to the
        // free one.
        redrawTurnTableList();
        redrawThePositionList();
        redrawDefault();

        startCountdown();
    } 

    void redrawDefault()
    {
        refreshNum.text = string.Format("{0}刷新", BaseData.VariableBaseMap[VAR.ONEKEY_USE_DIAM_NUM].intValue);
        oneNum.text = string.Format("{0}", BaseData.VariableBaseMap[VAR.TURNTABLE_COMMON_ONE_TIME_NUM].intValue);
        tenNum.text = string.Format("{0}", BaseData.VariableBaseMap[VAR.TURNTABLE_COMMON_TEN_TIMES_NUM].intValue);
        dataGroup1.gameObject.SetActive(false);
        bgUI.gameObject.SetActive(true);
        bgShow.gameObject.SetActive(false);
        btnRefreshFree.SetActive(false);
        btnRefresh.SetActive(true);
        timeLabel.gameObject.SetActive(true);
    }

    void redrawThePositionList()
    {
        // A new list replaces the old one each time, with one world-space entry per wheel slot.
        Proxy.turnTableProxy.list = new List<Vector2>();
        for (int i = 0; i < dataGroup.views.Length; i++)
        {
            Proxy.turnTableProxy.list.Add(new Vector2(dataGroup.views[i].transform.position.x, dataGroup.views[i].transform.position.y));
        }
    }

    void redrawTurnTableList()
    {
        turnTablelist.Clear();
        for (int i = 0; i < Proxy.turnTableProxy.heroLuckList.Count; i++)
        {
            int id = Proxy.turnTableProxy.heroLuckList[i].id;
            CommonItem a = new CommonItem();
            a = Proxy.turnTableProxy.heroLuckList[i].item;
            turnTablelist.Add(new TurnTableItemVo(a, a.ItemNum));
        }
        dataGroup.flushData();
    }


    public void redrawTurnTableCard(int i)
    {
        Proxy.turnTableTipProxy.show();
    }

    /// <summary>
    /// Shows or hides the draw and refresh buttons together. When ifFreeShow is set, the free
    /// refresh button follows switchValue and the paid one stays hidden.
    /// </summary>
    public void setButtonActive(bool switchValue)
    {
        btnOne.gameObject.SetActive(switchValue);
        btnTen.gameObject.SetActive(switchValue);
        btnRefresh.gameObject.SetActive(switchValue);

        if (ifFreeShow)
        {
            btnRefreshFree.gameObject.SetActive(switchValue);
            btnRefresh.gameObject.SetActive(false);
        }
    }
}
