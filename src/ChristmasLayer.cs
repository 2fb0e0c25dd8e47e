/*
 * Drives the Christmas event screen: a ghost model walks along a path of twelve marker objects in
 * proportion to the event's special value against its total, and five pumpkin chests unlock as
 * that value passes each task's threshold. init runs once per instance. It caches the markers,
 * precomputes cumulative path fractions and wires the buttons that send draw and task-take
 * requests. show calls init, then fills the date range, task progress, pumpkins and button states
 * from Proxy.christmasProxy. runGhostPos places the ghost from those fractions, either at once or
 * as a ten-step animation that refreshes the pumpkins when it ends.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class ChristmasLayer : UIBaseView
{
    public GameObject btnClose;
    public UILabel Txt_time;
    public UILabel Txt_taskDesc1;
    public UILabel Txt_taskDesc2;
    public UILabel Txt_task1;
    public UILabel Txt_task2;
    public UILabel Txt_propNum1;
    public UILabel Txt_tip;
    public GameObject Btn_draw;
    public GameObject Btn_add;
    public GameObject Btn_walk;
    public GameObject Btn_searchRoom;
    public GameObject Btn_review;
    public GameObject Img_redPoint;
    /// <summary>
    /// Added as a component in init and reused by show and runGhostPos; its x scale of plus or
    /// minus 0.4 also sets which way it faces.
    /// </summary>
    HeroModelItem Img_ghost;

    /// <summary>
    /// Holds the twelve path markers in walking order, so index order defines the route.
    /// </summary>
    List<GameObject> GB_PosArr = new List<GameObject>();
    /// <summary>
    /// For each of the eleven segments, the fraction of the whole path reached at its end; the last
    /// entry is therefore 1.
    /// </summary>
    List<float> PospercentArr = new List<float>();
    /// <summary>
    /// Sum of segment lengths, each taken as the larger of the x and y distance truncated to int,
    /// so every segment is treated as a horizontal or vertical run.
    /// </summary>
    int allLen;

    bool isInit = false;
    public LimitActivityCommonNoticBarPanel christmasHornPanel;
    public ChristmasExchangePanel christmasExchangePanel;
    ChristmasAwaradReviewPanel christmasAwardReviewPanel;

    DataDynamic addGrid;
    /// <summary>
    /// Three parallel lists indexed 0 to 4, one per pumpkin; updatePumpkin leaves exactly one of
    /// the three objects active for each index.
    /// </summary>
    List<GameObject> hadOpenpumpkinArr = new List<GameObject>();
    List<GameObject> unOpenpumpkinArr = new List<GameObject>();
    List<GameObject> canClickpumpkinArr = new List<GameObject>();
    void init()
    {
        // show calls init on every open, so this guard keeps components from being added and
        // handlers from being registered more than once.
        if (isInit == true)
            return;

        isInit = true;
        christmasHornPanel = Utils.FindChild(transform, "christmasHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        christmasExchangePanel = Utils.FindChild(transform, "christmasExchangePanel").gameObject.AddComponent<ChristmasExchangePanel>();


        Utils.setUiItemWithSameName(this, new string[]{"btnClose", "Txt_time", "Btn_pumpkin1", "Btn_draw", "Btn_searchRoom", "Txt_taskDesc1", "Txt_taskDesc2", "Txt_task1", "Txt_task2", "Btn_add", "Btn_walk", "Txt_tip","Btn_review"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[]{"Txt_propNum1"}, "Btn_walk");

        Utils.setUiItemWithSameName(this, new string[]{"Img_redPoint"}, "Btn_draw");
        UIEventListener.Get(btnClose).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            Proxy.christmasProxy.hide();
        };

        // The first pass sums segment lengths, because the second pass needs the final allLen
        // before it can turn running sums into fractions.
        for (int i = 0; i < 12; i++)
        {
            GB_PosArr.Add(Utils.FindChild(transform, "GB_Pos" + (i + 1)).gameObject);
            if (i > 0)
            {
                allLen += Math.Max((int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x), (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y));
            }
        }
        int Len = 0;
        // Example with markers (0,0), (100,0), (100,300): segment lengths are 100 and 300, allLen
        // is 400, so PospercentArr gets 0.25 then 1.0.
        for (int i = 0; i < 12; i++)
        {
            if (i > 0)
            {
                Len += Math.Max((int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x), (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y));
                PospercentArr.Add(Len * 1.0f / allLen);
            }
        }

        for (int i = 0; i < 5; i++)
        {
            GameObject item = Utils.FindChild(transform, "Img_hadOpenpumpkin" + (i + 1)).gameObject;
            hadOpenpumpkinArr.Add(item);
            GameObject item2 = Utils.FindChild(transform, "Img_unOpenpumpkin" + (i + 1)).gameObject;
            unOpenpumpkinArr.Add(item2);
            GameObject item3 = Utils.FindChild(transform, "Img_canClickpumpkin" + (i + 1)).gameObject;
            // Copy of i so that each closure sends its own task id, 15003 to 15007, instead of the
            // loop variable's final value.
            int index = i;
            UIEventListener.Get(item3).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
            {
                new EventTaskTakeRqst(FEATURE_TIME_KEY.CHRISTMAS, 15003 + index, 0).send();
            };
            canClickpumpkinArr.Add(item3);
        }

        UIEventListener.Get(Btn_draw).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            christmasExchangePanel.show();
        };
        UIEventListener.Get(Btn_searchRoom).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            christmasExchangePanel.show();
        };
        UIEventListener.Get(Btn_add).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show((int)ITEM_SUB_TYPE.ITEM_SUB_400001);
        };
        UIEventListener.Get(Btn_walk).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            // The draw request is sent only when costItemEnough reports one ITEM_SUB_400001
            // available; otherwise the click does nothing here.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, (int)ITEM_SUB_TYPE.ITEM_SUB_400001, 1, true))
            {
                return;
            }
            new EventDrawRqst(FEATURE_TIME_KEY.CHRISTMAS, false, 0, 0).send();
        };

        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[15001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[15002].dsc;

        // The pumpkin reward preview uses only the gift of task 15003; entry n fills rewardItemn,
        // so the layout needs as many reward slots as the gift has entries.
        IList<GiftBaseVo> list = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[15003].GiftId)];
        for (int i = 0; i < list.Count; i++)
        {
            RewardItem rewardItem = Utils.FindChild(transform, "rewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            rewardItem.updateData(new RewardItemVo(list[i].ItemType, list[i].ItemId, list[i].ItemNum));
        }

        Img_ghost = Utils.FindChild(transform, "Img_ghost").gameObject.AddComponent<HeroModelItem>();

        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));


        christmasAwardReviewPanel = Utils.FindChild(transform, "christmasAwardReviewPanel").gameObject.AddComponent<ChristmasAwaradReviewPanel>();
        UIEventListener.Get(Btn_review).onClick = (UIEventListener.VoidDelegate)delegate (GameObject go)
        {
            christmasAwardReviewPanel.show();
        };

    }
    public override void show()
    {
        init();
        base.show();

        CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.CHRISTMAS);
        DateTime currentEventBeginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        DateTime currentEventEndTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
        // Shown as year.month.day with two-digit month and day, begin and end joined by a dash.
        Txt_time.text = string.Format("{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", currentEventBeginTime.Year, currentEventBeginTime.Month, currentEventBeginTime.Day, currentEventEndTime.Year, currentEventEndTime.Month, currentEventEndTime.Day);

        HeroModelItemVo heroModelItemVo = new HeroModelItemVo(210, 31);
        heroModelItemVo.bShowEnterAnimator = false;
        // Positioning waits for the model's load callback, then sets idle and jumps straight to
        // the current progress fraction with no walk animation.
        Img_ghost.show(heroModelItemVo, delegate()
        {
            Img_ghost.getGeneralidle();
            runGhostPos((float)Proxy.christmasProxy.specalValue / (float)Proxy.christmasProxy.totalValue);
        });

        updateDrawBtnState();
        updateDrawPropRedPoint();
        updateTask();
        updatePumpkin();
        updatePropNum();
        updateWalkBtnState();

        christmasHornPanel.show(FEATURE_TIME_KEY.CHRISTMAS);

        // Both subpanels start hidden on every open; the draw, search-room and review buttons
        // reopen them.
        christmasExchangePanel.hide();
        christmasAwardReviewPanel.hide();
    }

    /// <summary>
    /// With bRun false, places the ghost at fraction percent of the path; with bRun true, animates
    /// from lastPercent to percent in ten equal steps 0.05 s apart, each step calling back here
    /// with bRun false.
    /// </summary>
    public void runGhostPos(float percent, bool bRun = false, float lastPercent = 0.0f)
    {
        if (bRun == true)
        {
            Img_ghost.getRun();
            // One captured variable shared by all ten delayed callbacks, so each callback advances
            // it by one step and the tenth lands on percent. Example: lastPercent 0.2 and percent
            // 0.4 give steps of 0.02, reaching 0.22, 0.24 and so on up to 0.4.
            float tmpLastPercent = lastPercent;
            float perRunPercent = (percent - tmpLastPercent) / 10.0f;
            for (int i = 0; i < 10; i++)
            {
                int index = i;
                StartCoroutine(Utils.callFuncAfterDelayTime(i * 0.05f, delegate()
                {
                    tmpLastPercent += perRunPercent;
                    if (index == 9)
                    {
                        // On the last step the pumpkins refresh, and a full special value forces
                        // 1.0 so the ghost is hidden rather than left at the path end.
                        updatePumpkin();
                        if (Proxy.christmasProxy.specalValue == Proxy.christmasProxy.totalValue)
                        {
                            tmpLastPercent = 1.0f;
                        }
                    }
                    runGhostPos(tmpLastPercent);
                }));
            }

            // Idle resumes at 0.5 s, after the last step, which fires at 0.45 s.
            StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, delegate()
            {
                Img_ghost.getGeneralidle();
            }));
        }
        else
        {
            Debug.Log("runGhostPos" + percent);
            // Progress at or past the end hides the ghost and skips positioning.
            if (percent >= 1.0f)
            {
                Img_ghost.gameObject.SetActive(false);
            }
            else
            {
                // Finds the first segment whose end fraction reaches percent, then rescales
                // percent to 0 to 1 within it. With fractions 0.25 and 1.0, percent 0.5 picks
                // segment 1 and gives (0.5 - 0.25) / 0.75, about 0.33.
                for (int i = 0; i < PospercentArr.Count; i++)
                {
                    if (percent <= PospercentArr[i])
                    {
                        float cutPercent = percent;
                        if (i > 0)
                        {
                            cutPercent = percent - PospercentArr[i - 1];
                            cutPercent /= (PospercentArr[i] - PospercentArr[i - 1]);
                        }
                        else
                        {
                            cutPercent /= (PospercentArr[i]);
                        }

                        Vector3 localScale = Img_ghost.transform.localScale;
                        // Faces right when the next marker is not to the left, and is mirrored
                        // otherwise.
                        if (GB_PosArr[i].transform.localPosition.x <= GB_PosArr[i + 1].transform.localPosition.x)
                        {
                            localScale.x = 0.4f;
                        }
                        else
                        {
                            localScale.x = -0.4f;
                        }
                        Img_ghost.transform.localScale = localScale;
                        int xLen = (int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i + 1].transform.localPosition.x);
                        int yLen = (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i + 1].transform.localPosition.y);
                        Vector2 pos = new Vector2();
                        float curLen = 0;
                        // Moves only along the segment's longer axis and keeps the other
                        // coordinate at the start marker. In the example the second segment is
                        // vertical with yLen 300, so 0.33 puts the ghost 100 units up from
                        // (100,0).
                        if (xLen > yLen)
                        {
                            pos.y = GB_PosArr[i].transform.localPosition.y;
                            curLen = cutPercent * xLen;
                            if (GB_PosArr[i + 1].transform.localPosition.x > GB_PosArr[i].transform.localPosition.x)
                            {
                                pos.x = GB_PosArr[i].transform.localPosition.x + curLen;
                            }
                            else
                            {
                                pos.x = GB_PosArr[i].transform.localPosition.x - curLen;
                            }
                        }
                        else
                        {
                            pos.x = GB_PosArr[i].transform.localPosition.x;
                            curLen = cutPercent * yLen;
                            if (GB_PosArr[i + 1].transform.localPosition.y > GB_PosArr[i].transform.localPosition.y)
                            {
                                pos.y = GB_PosArr[i].transform.localPosition.y + curLen;
                            }
                            else
                            {
                                pos.y = GB_PosArr[i].transform.localPosition.y - curLen;
                            }
                        }
                        Img_ghost.transform.localPosition = pos;
                        break;
                    }
                }
            }
        }

    }

    public void updateDrawPropRedPoint()
    {
        Img_redPoint.SetActive(false);
        // The red dot shows whenever at least one ITEM_SUB_400002 is owned.
        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, (int)ITEM_SUB_TYPE.ITEM_SUB_400002) >= 1)
        {
            Img_redPoint.SetActive(true);
        }
    }

    public void updateTask()
    {
        // Progress is conNum divided by the task's ConNum, then a slash and Limit; for example
        // conNum 6, ConNum 3 and Limit 5 show 2/5.
        Txt_task1.text = Proxy.christmasProxy.list[15001].conNum / BaseData.EventTaskBaseMap[15001].ConNum + "/" + BaseData.EventTaskBaseMap[15001].Limit;
        Txt_task2.text = Proxy.christmasProxy.list[15002].conNum / BaseData.EventTaskBaseMap[15002].ConNum + "/" + BaseData.EventTaskBaseMap[15002].Limit;
    }

    /// <summary>
    /// index -1 refreshes all five pumpkins. Otherwise pumpkin index uses task 15003+index. It is
    /// clickable once specalValue reaches that task's ConNum2 and takeNum is below 1, shown open
    /// once taken, and locked while below the threshold.
    /// </summary>
    public void updatePumpkin(int index = -1)
    {
        if (index == -1)
        {
            for (int i = 0; i < 5; i++)
            {
                updatePumpkin(i);
            }
        }
        else
        {
            hadOpenpumpkinArr[index].SetActive(false);
            unOpenpumpkinArr[index].SetActive(false);
            canClickpumpkinArr[index].SetActive(false);

            if (Proxy.christmasProxy.specalValue >= BaseData.EventTaskBaseMap[15003 + index].ConNum2)
            {
                if (Proxy.christmasProxy.list[15003 + index].takeNum < 1)
                {
                    canClickpumpkinArr[index].SetActive(true);
                }
                else
                {
                    hadOpenpumpkinArr[index].SetActive(true);
                }
            }
            else
            {
                unOpenpumpkinArr[index].SetActive(true);
            }
        }
    }

    public void updatePropNum()
    {
        Txt_propNum1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, (int)ITEM_SUB_TYPE.ITEM_SUB_400001).ToString();
    }

    public void updateWalkBtnState()
    {
        Btn_walk.SetActive(true);
        Btn_add.SetActive(true);
        Txt_tip.gameObject.SetActive(true);
        // Walk, add and tip stay visible until specalValue reaches totalValue, then all three hide
        // together.
        if (Proxy.christmasProxy.specalValue >= Proxy.christmasProxy.totalValue)
        {
            Btn_walk.SetActive(false);
            Btn_add.SetActive(false);
            Txt_tip.gameObject.SetActive(false);
        }
    }

    public void showAdd(int addValue)
    {
        // Queues one line in addGrid with the step count, using the label's colour markup.
        string showStr = "[FFE538]前进[00FF36]" + addValue + "[-]步[-]"; 
        addGrid.addData(new LimitActivityCommonAddItemVo(showStr, false));
    }

    /// <summary>
    /// Exactly one of draw and search-room is visible: draw once specalValue reaches totalValue,
    /// search-room before that. Both open the same exchange panel.
    /// </summary>
    public void updateDrawBtnState()
    {
        Btn_draw.SetActive(false);
        Btn_searchRoom.SetActive(false);
        if (Proxy.christmasProxy.specalValue >= Proxy.christmasProxy.totalValue)
        {
            Btn_draw.SetActive(true);
        }
        else
        {
            Btn_searchRoom.SetActive(true);
        }
    }
    public override void hide()
    {
        // Closing destroys the whole GameObject rather than deactivating it.
        GameObject.Destroy(this.gameObject);
    }
}
