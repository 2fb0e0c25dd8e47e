/*
 * Runs a 12-slot draw board for a timed event. init runs once per instance: it wires the click
 * handlers, finds the slots and their flip tweens, shuffles the displayed rewards, and builds four
 * exchange slots from tasks 24003–24006. show refreshes the timer, the task progress and the
 * counts each time the layer opens. The first draw press flips every card, reshuffles the rewards
 * and starts onBtnShowRepeat, which cycles a highlight (bgShow) around the slots; the second press
 * sends the draw request. onBtnShowList takes a stop index, continues from startScrollIndex, slows
 * down and lands on that slot, then re-enables the button and shows the reward tip.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MicegetTreasureLayer : UIBaseView
{
    /// <summary>
    /// Makes init do its work only once, so repeated show calls do not add handlers, components or
    /// list entries twice.
    /// </summary>
    private bool isInit;
    /// <summary>
    /// startScrollIndex is the slot the repeating highlight last reached, and onBtnShowList resumes
    /// from the slot after it. lastStopIndex is where the last draw landed, and onBtnShowRepeat
    /// starts its first lap there. show sets them to -1 and 0, so the first fast lap covers slots
    /// 0–11.
    /// </summary>
    private int startScrollIndex, lastStopIndex;
    private UILabel Txt_scoreNum;
    public GameObject Btn_close;
    public GameObject bgShow;
    public UILabel Txt_time;
    public LimitActivityCommonNoticBarPanel MicegetTreasureHornPanel;
    public UILabel Txt_taskDesc1;
    public UILabel Txt_taskDesc2;
    public UILabel Txt_task1, Txt_task2;
    public UIButton Btn_draw;
    public GameObject Txt_start, Txt_end;
    public UILabel Txt_drawNum;
    /// <summary>
    /// These four lists are parallel and indexed 0–11 by slot. init fills them in
    /// turnItem1..turnItem12 order.
    /// </summary>
    List<Vector2> turnItemPos = new List<Vector2>();
    List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
    List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
    /// <summary>
    /// Ids of the drop entries of type ONLY. Each shuffle replaces this list with a reordered copy,
    /// and only the first 12 ids are displayed.
    /// </summary>
    List<int> turnItemDropIdArr = new List<int>();
    List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    List<UILabel> Txt_hadOwnArr = new List<UILabel>();
    /// <summary>
    /// Gift items of tasks 24003–24006, flattened in task order. The four exchange slots read
    /// indices 0–3 and pair index i with task 24003+i.
    /// </summary>
    List<CommonItem> exchangeItemArr = new List<CommonItem>();

    /// <summary>
    /// 转盘奖励ID
    /// </summary>
    public List<int> TurnItemDropIdArr
    {
        get
        {
            return turnItemDropIdArr;
        }
    }
    void init()
    {
        if (isInit == true)
        {
            return;
        }
        isInit = true;
        // The horn panel component is added at runtime to the child of that name.
        MicegetTreasureHornPanel = Utils.FindChild(transform, "MicegetTreasureHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        Utils.setUiItemWithSameName(this, new string[] { "Btn_close", "Txt_time", "Txt_taskDesc1", "Txt_taskDesc2", "Btn_draw", "bgShow" });
        Utils.setUiItemWithSameName(this, new string[] { "Txt_task1" }, "Txt_taskDesc1");
        Utils.setUiItemWithSameName(this, new string[] { "Txt_task2" }, "Txt_taskDesc2");
        Utils.setUiItemWithSameName(this, new string[] { "Txt_start", "Txt_end", "Txt_drawNum" }, "Btn_draw");
        // Closing hides the layer through the proxy and destroys this object. A new instance
        // starts with isInit false and rebuilds everything.
        UIEventListener.Get(Btn_close).onClick = delegate(GameObject go)
        {
            Proxy.micegetTreasureProxy.hide();
            Destroy(gameObject);
        };
        Txt_scoreNum = Utils.FindChild(transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();
        UIEventListener.Get(Btn_draw.gameObject).onClick = delegate(GameObject go)
        {
            // Both phases need at least one of item 107, the count that updateDrawNum shows.
            if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 107, 1, true) == false)
            {
                return;
            }
            // A visible Txt_start means the board is idle, so this press shuffles and starts the
            // cycling highlight. Otherwise the highlight is already cycling, and the press
            // requests the draw.
            if (Txt_start.activeInHierarchy == true)
            {
                bgShow.SetActive(false);
                Txt_start.SetActive(false);
                Txt_end.SetActive(true);
                Btn_draw.isEnabled = false;
                // Halts any highlight coroutine still running, including the endless
                // onBtnShowRepeat loop.
                StopAllCoroutines();
                for (int i = 0; i < 12; i++)
                {
                    turnItemRewardFrontArr[i].gameObject.SetActive(false);
                    turnItemRewardBackArr[i].gameObject.SetActive(true);
                    turnItemRewardBackArr[i].ResetToBeginning();
                    turnItemRewardBackArr[i].PlayForward();
                    // All twelve back tweens start together, but only slot 0's tween carries the
                    // finish callback. The reshuffle and the front flip therefore run once, not
                    // twelve times.
                    if (i == 0)
                    {
                        EventDelegate.Add(turnItemRewardBackArr[i].onFinished, delegate ()
                        {
                            // Rewards are reshuffled while the backs are showing, so the new
                            // layout appears as the fronts flip in.
                            updateTurnItemRewardItem();
                            for (int j = 0; j < 12; j++)
                            {
                                turnItemRewardFrontArr[j].ResetToBeginning();
                                turnItemRewardFrontArr[j].gameObject.SetActive(true);
                                turnItemRewardFrontArr[j].PlayForward();
                                if (j == 0)
                                {
                                    EventDelegate.Add(turnItemRewardFrontArr[j].onFinished, delegate ()
                                    {
                                        // One second after the front flip ends, the button comes
                                        // back and the highlight starts cycling from
                                        // lastStopIndex.
                                        StartCoroutine(Utils.callFuncAfterDelayTime(1, delegate ()
                                        {
                                            Btn_draw.isEnabled = true;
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
            else
            {
                // The button stays disabled until onBtnShowList finishes its stop animation.
                Btn_draw.isEnabled = false;
                new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46).send();
            }
        };
        // Enumeration order does not matter here, because updateTurnItemRewardItem shuffles the
        // list before display.
        foreach (KeyValuePair<int, DropBaseVo> kv in BaseData.DropBaseMap)
        {
            if (kv.Value.Type == (int)DropType.ONLY)
            {
                turnItemDropIdArr.Add(kv.Value.Id);
            }
        }
        // Each slot's world x/y is stored so the highlight can later be moved onto it; z is set to
        // 0 when used.
        for (int i = 0; i < 12; i++)
        {
            Transform centerP = Utils.FindChild(transform, "turnItem" + (i + 1));
            BaseRewardItem temp = Utils.FindChild(centerP, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
            turnItemPos.Add(new Vector2(centerP.position.x, centerP.position.y));
            turnItemRewardItemArr.Add(temp);
            TweenRotation tempFront = Utils.FindChild(centerP, "front").gameObject.GetComponent<TweenRotation>();
            TweenRotation tempBack = Utils.FindChild(centerP, "back").gameObject.GetComponent<TweenRotation>();
            // The tweens are disabled so they do not play until a draw press starts them.
            tempFront.enabled = false;
            tempBack.enabled = false;
            turnItemRewardFrontArr.Add(tempFront);
            turnItemRewardBackArr.Add(tempBack);
        }
        updateTurnItemRewardItem();
        GameObject btn_addDrawNum = Utils.FindChild(transform, "Btn_addDrawNum").gameObject;
        UIEventListener.Get(btn_addDrawNum).onClick = delegate (GameObject go) 
        {
            Proxy.exchangeTipProxy.show(107);
        };
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[24001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[24002].dsc;
        // Gift ids are stored as strings and go through int.Parse, which throws on a non-numeric
        // value.
        for (int i = 24003; i <= 24006; i++)
        {
            IList<GiftBaseVo> giftBaseVoArr = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[i].GiftId)];
            if (giftBaseVoArr != null)
            {
                for (int j = 0; j < giftBaseVoArr.Count; j++)
                {
                    CommonItem commonItem = new CommonItem();
                    commonItem.ItemType =(ITEM_TYPE)giftBaseVoArr[j].ItemType;
                    commonItem.ItemId = giftBaseVoArr[j].ItemId;
                    commonItem.ItemNum = giftBaseVoArr[j].ItemNum;
                    exchangeItemArr.Add(commonItem);
                }
            }
        }
        for (int i = 0; i < 4; i++)
        {
            // A per-iteration copy, so each click handler keeps its own slot index rather than the
            // loop's final value.
            int temp = i;
            UISprite img_exchangeHero = Utils.FindChildByType<UISprite>(transform, "Img_exchangeHero" + (i + 1));
            // Hero items are shown through their base skin id. Every other item type uses its item
            // id directly as the skin id.
            int skinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            img_exchangeHero.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);
            Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(transform, "Txt_hadOwn" + (i + 1)));
            UIButton btn_exchangeHero = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeHero" + (i + 1));
            Btn_exchangeHeroArr.Add(btn_exchangeHero);
            UILabel txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(btn_exchangeHero.transform, "Txt_exchangeNeedNum");
            txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[24003 + i].MonNum + "兑换";
            // An unknown skin leaves the name label empty.
            SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
            Utils.FindChildByType<UILabel>(img_exchangeHero.transform, "Txt_heroName").text = skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty;
            UIEventListener.Get(btn_exchangeHero.gameObject).onClick = delegate (GameObject go)
            {
                // Exchanging costs MonNum of item 108, the same item updateScoreNum shows as
                // owned.
                if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 108, BaseData.EventTaskBaseMap[24003 + temp].MonNum, true) == false)
                {
                    return;
                }
                new EventTaskTakeRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46,24003 + temp).send();
            };
        }
        UIButton btn_probility = Utils.FindChildByType<UIButton>(transform, "Btn_propility");
        UIEventListener.Get(btn_probility.gameObject).onClick = delegate (GameObject go) 
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.micegetTreasureProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
    }
    public override void show()
    {
        // init must run first so the references used below exist.
        init();
        base.show();
        CommonFeatureTime festivalFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46);
        System.DateTime beginTime = Proxy.timeProxy.getDateTime(festivalFeatureTime.beginTime);
        System.DateTime endTime = Proxy.timeProxy.getDateTime(festivalFeatureTime.endTime);
        Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
        // The shown progress is the server progress count divided by the task's per-unit ConNum,
        // written over the task's Limit.
        Txt_task1.text = (Proxy.micegetTreasureProxy.list[24001].conNum / BaseData.EventTaskBaseMap[24001].ConNum) + "/" + BaseData.EventTaskBaseMap[24001].Limit;;
        Txt_task2.text = (Proxy.micegetTreasureProxy.list[24002].conNum / BaseData.EventTaskBaseMap[24002].ConNum) + "/" + BaseData.EventTaskBaseMap[24002].Limit;
        startScrollIndex = -1;
        lastStopIndex = 0;
        // The highlight goes back to slot 0, matching lastStopIndex = 0.
        bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);
        updateScoreNum();
        updateDrawNum();
        Txt_end.SetActive(false);
        Txt_start.SetActive(true);
        // Resets the flip state so that every card shows its front.
        for (int i = 0; i < 12; i++)
        {
            turnItemRewardFrontArr[i].gameObject.SetActive(true);
            turnItemRewardBackArr[i].gameObject.SetActive(false);
        }
        MicegetTreasureHornPanel.show(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46);
        updateHeroExchangeStatus();
    }
    /// <summary>
    /// 随机更新转盘道具
    /// </summary>
    void updateTurnItemRewardItem()
    {
        // Insertion shuffle: each id goes in at a random position from 0 to Count. For [a,b,c], a
        // gives [a]; b lands before or after it; c goes into one of three gaps. This yields a
        // random permutation.
        System.Random random = new System.Random();
        List<int> randomList = new List<int>();
        foreach (int temp in turnItemDropIdArr)
        {
            randomList.Insert(random.Next(randomList.Count + 1), temp);
        }
        turnItemDropIdArr = randomList;
        // Reads ids 0–11, so there must be at least 12 ONLY-type drops. Each card shows the item's
        // minimum amount.
        for (int i = 0; i < 12; i++)
        {
            turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
        }
    }
    public void updateScoreNum()
    {
        Txt_scoreNum.text = "拥有:" + Model.userVo.getItemValue(ITEM_TYPE.ITEM,108);
    }
    /// <summary>
    /// 更新兑换英雄的状态
    /// </summary>
    public void updateHeroExchangeStatus()
    {
        // Skin ids are derived the same way as in init, so ownership is checked against the same
        // skin that the icon shows.
        List<int> skinIdArr = new List<int>();
        for (int i = 0; i < exchangeItemArr.Count; i++)
        {
            int skinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            skinIdArr.Add(skinId);
        }
        for (int i = 0; i < 4; i++)
        {
            // Both widgets are hidden first; then exactly one comes back, the owned label or the
            // exchange button.
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);
            if (Model.userVo.isSkinBuy(skinIdArr[i]) == true)
            {
                Txt_hadOwnArr[i].gameObject.SetActive(true);
                Txt_hadOwnArr[i].text = "已拥有";
            }
            else
            {
                Btn_exchangeHeroArr[i].gameObject.SetActive(true);
            }
        }
    }
    public void updateDrawNum()
    {
        Txt_drawNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 107) + "次";
    }

    /// <summary>
    /// 转动直至按转
    /// </summary>
    IEnumerator onBtnShowRepeat()
    {
        // The first lap starts at the last stop slot, and after that the loop runs forever at 0.05
        // s per slot. Nothing inside ends it; StopAllCoroutines in the draw handler halts it.
        for (int i = lastStopIndex; i < 12; i++)
        {
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
            startScrollIndex = i;
            yield return new WaitForSeconds(0.05f);
        }
        while (true)
        {
            for (int i = 0; i < 12; i++)
            {
                bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
                startScrollIndex = i;
                yield return new WaitForSeconds(0.05f);
            }
        }
    }
    /// <summary>
    /// 显示转动命令 
    /// </summary>
    public IEnumerator onBtnShowList(int stopIndex)
    {
        // Stored so the next onBtnShowRepeat lap begins on the slot this draw lands on.
        lastStopIndex = stopIndex;
        bgShow.gameObject.SetActive(true);
        float time = 0.05f;
        // The integer Range excludes its upper bound, so there are 9, 10 or 11 slow steps.
        int slowNum = UnityEngine.Random.Range(9, 12);
        // Slow stepping starts slowNum slots before the stop, wrapped into 0–11. For stopIndex 3
        // and slowNum 10, -7 becomes 5.
        int slowIndex = stopIndex - slowNum;
        if (slowIndex < 0)
        {
            slowIndex += 12;
        }
        // Two fast laps: the first runs from the slot after startScrollIndex to 11, the second
        // covers 0–11.
        for (int j = 0; j < 2; j++)
        {
            int i = 0;
            if (j == 0)
            {
                i = startScrollIndex + 1;
            }
            for (; i < 12; i++)
            {
                bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
                yield return new WaitForSeconds(time);
            }
        }
        // A fast partial lap up to slowIndex inclusive, which leaves index at slowIndex+1.
        int index = 0;
        for (; index <= slowIndex; index++)
        {
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[index].x, turnItemPos[index].y, 0);
            yield return new WaitForSeconds(time);
        }
        // Slow steps visit slowIndex+1 through slowIndex+slowNum, mod 12, which ends exactly on
        // stopIndex. Each wait grows by 1.12/slowNum. With slowNum 10 the first wait is 0.304 s
        // and the ninth is 1.2 s. The last step has no wait.
        time = 0.08f + 1.12f / slowNum;
        for (int i = 0; i < slowNum; i++)
        {
            if (index >= 12)
            {
                index -= 12;
            }
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[index].x, turnItemPos[index].y, 0);
            index++;
            time += 1.12f / slowNum;
            if (i + 1 != slowNum)
            {
                yield return new WaitForSeconds(time);
            }

        }
        // Returns to the idle state, so the next press shuffles again.
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);
        Btn_draw.isEnabled = true;
        updateScoreNum();
        // Short pause after landing, then the reward tip.
        yield return new WaitForSeconds(0.1f);
        Proxy.rewardTipProxy.show();
    }
}
