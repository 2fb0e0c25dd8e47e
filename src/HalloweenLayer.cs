/*
 * Runs the Halloween event screen: a ghost walks a fixed path in proportion to event progress,
 * alongside six milestone pumpkins, two task counters with a reset countdown, and buttons to
 * explore, buy tries and open the skin exchange. Awake measures the path and wires the buttons
 * once. show reads state from halloweenProxy and redraws everything, while the Timing event keeps
 * the countdown running. The public update methods and runGhostPos can also be called on their own
 * to refresh one part.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

public class HalloweenLayer : UIBaseView
{
    public GameObject btnClose;
    public UILabel Txt_time;
    public UILabel Txt_taskDesc1;
    public UILabel Txt_taskDesc2;
    public UILabel Txt_task1;
    public UILabel Txt_task2;
    public UILabel Txt_taskUpdateTime;
    public UILabel Txt_propNum1;
    public UILabel Txt_tip;

    public GameObject Btn_draw;
    public GameObject Btn_add;
    public GameObject Btn_walk;
    public GameObject Img_ghost;
    public GameObject Img_redPoint;

    public HalloweenHornPanel halloweenHornPanel;
    public HalloweenExchangeSkinPanel halloweenExchangeSkinPanel;

    /// <summary>
    /// The 11 path anchors GB_Pos1 to GB_Pos11 and, for each of the 10 segments between them, the
    /// fraction of the whole path length covered at that segment's end.
    /// </summary>
    List<GameObject> GB_PosArr = new List<GameObject>();
    List<float> PospercentArr = new List<float>();
    int allLen = 0;

    List<GameObject> hadOpenpumpkinArr = new List<GameObject>();       // 已开启任务南瓜
    List<GameObject> unOpenpumpkinArr = new List<GameObject>();        // 尚未开启任务南瓜
    List<GameObject> canClickpumpkinArr = new List<GameObject>();      // 可以领取奖励的任务南瓜

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "halloweenHornPanel" });
        Utils.addUIItemComponent(this, new string[] { "halloweenExchangeSkinPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "Txt_time", "Btn_pumpkin1", "Img_ghost", "Btn_draw", "Txt_taskDesc1", "Txt_taskDesc2", "Txt_task1", "Txt_task2", "Txt_taskUpdateTime", "Btn_add", "Btn_walk", "Txt_tip" });
        Utils.setUiItemWithSameName(this, new string[] { "Txt_propNum1" }, "Btn_walk");
        Utils.setUiItemWithSameName(this, new string[] { "Img_redPoint" }, "Btn_draw");

        UIEventListener.Get(btnClose).onClick = delegate (GameObject go)
        {
            Proxy.halloweenProxy.hide();
        };

        // 获取路径坐标
        for (int i = 0; i < 11; i++)
        {
            // The path alternates direction: segment i, between anchors i-1 and i, is measured
            // along y when i is odd and along x when it is even. Each length is truncated to an
            // int and added into allLen.
            GB_PosArr.Add(Utils.FindChild(base.transform, string.Format("GB_Pos{0}", i + 1)).gameObject);
            if (i > 0)
                allLen += i % 2 == 1 ? (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y) : (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x);
        }

        // 计算路径占比
        int lenTmp = 0;
        for (int i = 0; i < 11; i++)
        {
            if (i > 0)
            {
                lenTmp += i % 2 == 1 ? (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y) : (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x);
                // Cumulative fraction: if the first two segments measure 100 and 200 of a 1000
                // total, the entries start 0.1 and 0.3, and the last entry is 1.
                PospercentArr.Add(lenTmp * 1f / allLen);
            }
        }

        // 初始化南瓜
        for (int i = 0; i < 6; i++)
        {
            GameObject Img_hadOpenpumpkin = Utils.FindChild(base.transform, string.Format("Img_hadOpenpumpkin{0}", i + 1)).gameObject;
            hadOpenpumpkinArr.Add(Img_hadOpenpumpkin);

            GameObject Img_unOpenpumpkin = Utils.FindChild(base.transform, string.Format("Img_unOpenpumpkin{0}", i + 1)).gameObject;
            unOpenpumpkinArr.Add(Img_unOpenpumpkin);

            GameObject Img_canClickpumpkin = Utils.FindChild(base.transform, string.Format("Img_canClickpumpkin{0}", i + 1)).gameObject;

            // Copied per pass so each click sends its own task id, 9003 to 9008, not the final
            // loop value.
            int index = i;
            UIEventListener.Get(Img_canClickpumpkin).onClick = delegate (GameObject go)
            {
                new EventTaskTakeRqst(FEATURE_TIME_KEY.HALLOWEEN, 9003 + index, 0).send();
            };

            canClickpumpkinArr.Add(Img_canClickpumpkin);
        }

        UIEventListener.Get(Btn_draw).onClick = delegate (GameObject go)
        {
            halloweenExchangeSkinPanel.show();
        };

        UIEventListener.Get(Btn_add).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(67);
        };

        UIEventListener.Get(Btn_walk).onClick = delegate (GameObject go)
        {
            // Stops before sending if one item 67 cannot be paid.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 67, 1, true))
                return;

            new EventDrawRqst(FEATURE_TIME_KEY.HALLOWEEN, false, 0, 0).send();      // 探索权杖道具为67
        };
    }

    /// <summary>
    /// The countdown only ticks while the layer is active; show recomputes it from the clock, so
    /// time spent disabled is not lost.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    bool isInit = false;
    /// <summary>
    /// Fills the fixed task descriptions once; show calls it first, so it runs before the first
    /// redraw.
    /// </summary>
    void init()
    {
        if (isInit)
            return;

        isInit = true;

        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[9001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[9002].dsc;
    }

    public override void show()
    {
        init();

        base.show();

        CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.HALLOWEEN);
        DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);

        // Month and day are zero-padded to two digits.
        Txt_time.text = string.Format("活动时间:{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);

        DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();

        // Seconds until the next reset boundary, counted from midnight with ResetParam in minutes.
        // For ResetParam 240 the period is 14400 s; at 05:30:00 (19800 s) the remainder is 5400,
        // so 9000 s are left.
        taskUpdateLastTime = BaseData.EventTaskBaseMap[9001].ResetParam * 60 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second) % (BaseData.EventTaskBaseMap[9001].ResetParam * 60);
        Txt_taskUpdateTime.text = string.Format("距任务重置:[ffec50]{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));

        updateDrawPropRedPoint();
        updateTask();
        updatePumpkin();
        // The progress fraction places the ghost, so 30 of 120 gives 0.25; a fraction at or above
        // 1 hides the ghost.
        runGhostPos(Proxy.halloweenProxy.specalValue * 1f / Proxy.halloweenProxy.totalValue);
        updatePropNum();
        updateWalkBtnState();

        halloweenHornPanel.show();
        halloweenExchangeSkinPanel.hide();
    }

    public void runGhostPos(float percent, bool bRun = false, float lastPercent = 0)
    {
        // In animated mode the gap from lastPercent to percent is split into 10 steps fired 0.05 s
        // apart, each re-entering this method in plain mode. For example, 0.2 to 0.4 moves by 0.02
        // per step and arrives after 0.45 s.
        if (bRun)
        {
            float tmpLastPercent = lastPercent;
            float perRunPercent = (percent - tmpLastPercent) / 10;
            for (int i = 0; i < 10; i++)
            {
                int index = i;
                StartCoroutine(Utils.callFuncAfterDelayTime(i * 0.05f, new Utils.CallFunc(() => 
                {
                    // All ten closures share tmpLastPercent, so each step adds to the value left
                    // by the previous one.
                    tmpLastPercent += perRunPercent;
                    // Only the last step refreshes the pumpkins; when progress has reached
                    // totalValue it forces 1, so the ghost is hidden instead of left at the end of
                    // the path.
                    if (index == 9)
                    {
                        updatePumpkin();
                        if (Proxy.halloweenProxy.specalValue == Proxy.halloweenProxy.totalValue)
                        {
                            tmpLastPercent = 1;
                        }
                    }
                    runGhostPos(tmpLastPercent);

                })));
            }
        }
        else
        {
            Debug.Log("runGhostPos" + percent);
            if (percent >= 1)
            {
                Img_ghost.gameObject.SetActive(false);
                return;
            }

            // Finds the first segment whose cumulative fraction reaches percent and rescales
            // percent to a 0–1 position within that segment. With entries 0.1 and 0.3, percent 0.2
            // lands halfway along the second segment.
            for (int i = 0; i < PospercentArr.Count; i++)
            {
                if (percent <= PospercentArr[i])
                {
                    float tmpPercent = percent;
                    if (i > 0)
                    {
                        tmpPercent = percent - PospercentArr[i - 1];
                        tmpPercent = tmpPercent / (PospercentArr[i] - PospercentArr[i - 1]);
                    }
                    else
                    {
                        tmpPercent = tmpPercent / PospercentArr[i];
                    }

                    int diffX = (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i + 1].transform.localPosition.x);
                    int diffY = (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i + 1].transform.localPosition.y);
                    Vector2 posGhost = new Vector2();
                    float tmpFloat = 0;
                    // Moves along the segment's longer axis only, keeping the other coordinate of
                    // the start anchor, and steps towards the end anchor whichever way it lies.
                    if (diffX > diffY)
                    {
                        posGhost.y = GB_PosArr[i].transform.localPosition.y;
                        tmpFloat = tmpPercent * diffX;

                        if (GB_PosArr[i + 1].transform.localPosition.x > GB_PosArr[i].transform.localPosition.x)
                            posGhost.x = GB_PosArr[i].transform.localPosition.x + tmpFloat;
                        else
                            posGhost.x = GB_PosArr[i].transform.localPosition.x - tmpFloat;
                    }
                    else
                    {
                        posGhost.x = GB_PosArr[i].transform.localPosition.x;
                        tmpFloat = tmpPercent * diffY;

                        if (GB_PosArr[i + 1].transform.localPosition.y > GB_PosArr[i].transform.localPosition.y)
                            posGhost.y = GB_PosArr[i].transform.localPosition.y + tmpFloat;
                        else
                            posGhost.y = GB_PosArr[i].transform.localPosition.y - tmpFloat;
                    }

                    Img_ghost.transform.localPosition = posGhost;
                    break;
                }
            }
        }
    }


    public void updateDrawPropRedPoint()
    {
        Img_redPoint.SetActive(false);
        // The red point shows whenever at least one item 68, the exchange cost, is held.
        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 68) >= 1)
        {
            Img_redPoint.SetActive(true);
        }
    }

    public void updateTask()
    {
        // conNum divided by the task's ConNum with integer division gives completed rounds, so
        // progress 7 with ConNum 3 shows 2 against Limit.
        Txt_task1.text = string.Format("{0}/{1}", Proxy.halloweenProxy.list[9001].conNum / BaseData.EventTaskBaseMap[9001].ConNum, BaseData.EventTaskBaseMap[9001].Limit);
        Txt_task2.text = string.Format("{0}/{1}", Proxy.halloweenProxy.list[9002].conNum / BaseData.EventTaskBaseMap[9002].ConNum, BaseData.EventTaskBaseMap[9002].Limit);
    }

    public void updatePumpkin(int index = -1)           // 默认index = -1，所以需在调用参数中 指定 index
    {
        // Index -1 redraws all six pumpkins by recursing once per index.
        if (index == -1)
        {
            for (int i = 0; i < 6; i++)
            {
                updatePumpkin(i);
            }
        }
        else
        {
            // Exactly one of the three images is left on: the unopened one below the task's
            // ConNum2 threshold, the clickable one once the threshold is reached and nothing is
            // taken yet, and the opened one after taking.
            hadOpenpumpkinArr[index].SetActive(false);
            unOpenpumpkinArr[index].SetActive(false);
            canClickpumpkinArr[index].SetActive(false);

            if (Proxy.halloweenProxy.specalValue >= BaseData.EventTaskBaseMap[9003 + index].ConNum2)
            {
                if (Proxy.halloweenProxy.list[9003 + index].takeNum < 1)
                    canClickpumpkinArr[index].SetActive(true);
                else
                    hadOpenpumpkinArr[index].SetActive(true);
            }
            else
            {
                unOpenpumpkinArr[index].SetActive(true);
            }
        }
    }


    public void updatePropNum()
    {
        Txt_propNum1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 67) + "次";
    }


    public void updateWalkBtnState()
    {
        Btn_walk.SetActive(true);
        Btn_add.SetActive(true);
        Txt_tip.gameObject.SetActive(true);
        // Explore, buy and the tip are hidden once progress reaches totalValue.
        if (Proxy.halloweenProxy.specalValue >= Proxy.halloweenProxy.totalValue)
        {
            Btn_walk.SetActive(false);
            Btn_add.SetActive(false);
            Txt_tip.gameObject.SetActive(false);
        }
    }

    #region 活动剩余时间

    long taskUpdateLastTime;
    void onTiming(GameEventArgs e)
    {
        // On reaching zero the countdown is recomputed from the clock and the task data is
        // requested again; otherwise it drops by one per Timing event.
        if (taskUpdateLastTime <= 0)
        {
            DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();
            taskUpdateLastTime = BaseData.EventTaskBaseMap[9001].ResetParam * 60 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second) % (BaseData.EventTaskBaseMap[9001].ResetParam * 60);
            new EventDataInfoRqst(FEATURE_TIME_KEY.HALLOWEEN).send();
        }
        else
        {
            taskUpdateLastTime--;
        }
        Txt_taskUpdateTime.text = string.Format("距任务重置:[ffec50]{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
    }

    #endregion

    public override void hide()
    {
        // The view is destroyed rather than deactivated, so its listeners, lists and init state
        // are discarded with it.
        Destroy(this.gameObject);
    }
}
