/*
 * Runs an event screen where a ghost walks along a ten-point path as
 * Proxy.moonlightCleanProxy.specalValue approaches totalValue. init runs once, from show. It looks
 * up child objects and precomputes how far along the whole path each point lies. It also wires
 * buttons that send draw and task-take requests or open the exchange panel. show fills in the date
 * range and loads the ghost model; once the model has loaded, runGhostPos places it on the path.
 * The public update and show methods read the proxy, Model.userVo and BaseData each time they run,
 * so they can be called again after new data arrives.
 */
using System.Collections.Generic;
using UnityEngine;

public class MoonlightCleanLayer : UIBaseView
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
    /// Added as a component in init. runGhostPos rewrites its local position and its horizontal
    /// scale.
    /// </summary>
    HeroModelItem Img_ghost;

    /// <summary>
    /// GB_PosArr holds the path points GB_Pos1..GB_Pos10 in path order, and GB_FootStepArr holds
    /// eight footstep images. allLen is the sum of the nine segment lengths between consecutive
    /// points.
    /// </summary>
    List<GameObject> GB_PosArr = new List<GameObject>();
    List<GameObject> GB_FootStepArr = new List<GameObject>();
    private int allLen=0;
    /// <summary>
    /// PospercentArr[k] is the fraction of the path covered at the end of segment k, the segment
    /// from point k to point k+1. It has nine entries, and the last one equals 1.
    /// </summary>
    List<float> PospercentArr = new List<float>();

    /// <summary>
    /// Three parallel four-entry lists, one per pumpkin state, indexed by pumpkin. updatePumpkin
    /// leaves at most one of the three visible for each index.
    /// </summary>
    List<GameObject> hadOpenpumpkinArr = new List<GameObject>();
    List<GameObject> unOpenpumpkinArr = new List<GameObject>();
    List<GameObject> canClickpumpkinArr = new List<GameObject>();


    bool isInit = false;

    public LimitActivityCommonNoticBarPanel MoonlightCleanHornPanel;
    public LimitActivityCommonExchangePanel moonlightCleanExchangePanel;

    /// <summary>
    /// The guard matters: a second run would add a second copy of each AddComponent result and
    /// append duplicates to every list.
    /// </summary>
    void init()
    {
        if (isInit == true)
        {
            return;
        }
        isInit = true;
        MoonlightCleanHornPanel = Utils.FindChild(transform, "MoonlightCleanHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        moonlightCleanExchangePanel = (Utils.FindChild(transform, "moonlightCleanExchangePanel")).gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        // Its required item is the same item that updateDrawPropRedPoint counts.
        moonlightCleanExchangePanel.NeedPropItemId = 110;
        moonlightCleanExchangePanel.ExchangeTaskId = 20007;
        moonlightCleanExchangePanel.CurActivty = protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42;
        moonlightCleanExchangePanel.ExchangeNum = 2;

        Utils.setUiItemWithSameName(this, new string[]{
            "btnClose", 
            "Txt_time",
            "Btn_pumpkin1", "Btn_draw", "Btn_searchRoom",
            "Txt_taskDesc1", "Txt_taskDesc2", "Txt_task1", "Txt_task2", 
           "Btn_add",
            "Btn_walk",
            "Txt_tip",
            "Btn_review"}, string.Empty);

        // These two names are resolved with Btn_walk and Btn_draw passed as the extra argument,
        // while the list above passes an empty string.
        Utils.setUiItemWithSameName(this, new string[]
          {"Txt_propNum1"}, "Btn_walk");

        Utils.setUiItemWithSameName(this, new string[]
          {"Img_redPoint"}, "Btn_draw");

        UIEventListener.Get(btnClose).onClick =
                delegate (GameObject go)
                {
                    Proxy.moonlightCleanProxy.hide();
                    Destroy(gameObject);
                };

        // Each segment's length is the larger of |dx| and |dy|, truncated to int. For the
        // axis-aligned segment (0,0) to (120,0) that is 120.
        for (int i = 0; i < 10; i++)
        {
            GB_PosArr.Add(Utils.FindChild(transform, "GB_Pos" + (i + 1)).gameObject);
            if (i > 0)
            {
                allLen += Mathf.Max(
                     (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x),
                     (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y)
                    );
            }
        }
        for (int i = 0; i < 8; i++)
        {
            GB_FootStepArr.Add(Utils.FindChild(transform, "Img_footStep" + (i + 1)).gameObject);
        }

        // Repeats the same walk to store cumulative fractions. For example, segment lengths 100,
        // 100 and 200 would give 0.25, 0.5 and 1.0.
        int LineLen = 0;
        for (int i = 0; i < 10; i++)
        {
            if (i > 0)
            {
                LineLen += Mathf.Max(
                    (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x),
                   (int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y)
                   );
                PospercentArr.Add(LineLen * 1f / allLen);
            }
        }



        for (int i = 0; i < 4; i++)
        {
            GameObject goUI1 = Utils.FindChild(transform, "Img_hadOpenpumpkin"+(i+1)).gameObject;
            hadOpenpumpkinArr.Add(goUI1);

           GameObject goUI2 = Utils.FindChild(transform, "Img_unOpenpumpkin"+(i+1)).gameObject;
            unOpenpumpkinArr.Add(goUI2);

            GameObject goUI3 = Utils.FindChild(transform, "Img_canClickpumpkin"+(i+1)).gameObject;
            // The for-loop variable i is shared by every iteration's closure, so each handler
            // needs its own copy. Otherwise every click would read i after the loop, which is 4.
            int index = i;
            UIEventListener.Get(goUI3).onClick =
                delegate (GameObject go)
                {
                     new EventTaskTakeRqst( protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42, 20003 + index, 0).send();
                };
            canClickpumpkinArr.Add(goUI3);
        }

        // Btn_draw and Btn_searchRoom open the same panel; updateDrawBtnState decides which of the
        // two is visible.
        UIEventListener.Get(Btn_draw).onClick =
                 delegate (GameObject go)
                 {
                     moonlightCleanExchangePanel.show();

                 };

        UIEventListener.Get(Btn_searchRoom).onClick =
              delegate (GameObject go)
              {
                  moonlightCleanExchangePanel.show();

              };
        UIEventListener.Get(Btn_add).onClick =
              delegate (GameObject go)
              {

                  Proxy.exchangeTipProxy.show(109);
              };
        // Stops unless one unit of item 109, the item shown in Txt_propNum1, is available;
        // otherwise it sends a draw request for this event.
        UIEventListener.Get(Btn_walk).onClick =
             delegate (GameObject go)
             {
                 if (Proxy.userProxy.costItemEnough(global::protocol.ITEM_TYPE.ITEM, 109, 1, true) == false)
                 {
                     
                     return;
                 }
                new EventDrawRqst(protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42,false,0,0).send();
             };

        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[20001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[20002].dsc;

        // Shows five reward previews from DropBaseMap entries 156 to 160, each at its minimum
        // quantity.
        for (int i = 0; i < 5; i++)
        {
            RewardItem item = Utils.FindChild(transform, "rewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            item.updateData(new RewardItemVo(
                BaseData.DropBaseMap[156 + i].ItemType,
                BaseData.DropBaseMap[156 + i].ItemId,
                BaseData.DropBaseMap[156 + i].ItemNumMin));
        }

        Img_ghost = Utils.FindChild(transform, "Img_ghost").gameObject.AddComponent<HeroModelItem>();
        // The addGrid field is declared further down, next to showAdd, which feeds it entries.
        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));


        UIButton probilityButton = Utils.FindChildByType<UIButton>(transform, "Btn_probility");
        // The title and array are set before show so the tip opens with this event's probability
        // list.
        UIEventListener.Get(probilityButton.gameObject).onClick =
            delegate (GameObject go)
            {
                Proxy.commonDesTipProxy.TitleStr = "概率公示";
                Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.moonlightCleanProxy.probabilityArr;
                Proxy.commonDesTipProxy.show();
            };
    }

    public override void show()
    {
        // init must run before any field is used below, because it creates the components and
        // lists.
        init();
        base.show();
        protocol.CommonFeatureTime time = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42);
        System.DateTime dateStart = Proxy.timeProxy.getDateTime(time.beginTime);
        System.DateTime dateEnd = Proxy.timeProxy.getDateTime(time.endTime);
        // Month and day are padded to two digits, so month 3 is written as 03.
        Txt_time.text = string.Format("{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", dateStart.Year, dateStart.Month, dateStart.Day, dateEnd.Year, dateEnd.Month, dateEnd.Day);

        HeroModelItemVo heroModelItemVo = new HeroModelItemVo(194, 31);
        heroModelItemVo.bShowEnterAnimator=false;
        // The ghost is placed only after the model has loaded. Multiplying by 1f makes the
        // division float: specalValue 30 over totalValue 120 gives 0.25 rather than 0.
        Img_ghost.show(heroModelItemVo, () =>
        {
            Img_ghost.getGeneralidle();
            runGhostPos(Proxy.moonlightCleanProxy.specalValue * 1f /Proxy.moonlightCleanProxy.totalValue);
        });

        updateDrawBtnState();
        updateDrawPropRedPoint();
        updateTask();
        updatePumpkin();
        updatePropNum();
        updateWalkBtnState();
        MoonlightCleanHornPanel.show(protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42);
        moonlightCleanExchangePanel.hide();
    }

    /// <summary>
    /// With bRun false, this places the ghost at once for percent. With bRun true, it animates from
    /// lastPercent to percent in ten calls to the non-running mode, scheduled 0.05 s apart.
    /// </summary>
    public void runGhostPos(float percent, bool bRun = false, float lastPercent=0)
    {
        if (bRun == true)
        {
            Img_ghost.getRun();
            float tmpLastPercent = lastPercent;
            // For example, lastPercent 0.2 and percent 0.7 give a step of 0.05, so the ghost
            // passes 0.25, 0.30 and so on, ending at 0.7.
            float perRunPercent = (percent - tmpLastPercent) / 10f;

            for (int i = 0; i < 10; i++)
            {
                int index = i;
                // All ten callbacks share the captured tmpLastPercent. Each adds one step to the
                // value left by the previous callback, and the first runs with zero delay.
                StartCoroutine(Utils.callFuncAfterDelayTime(i * 0.05f, () =>
                {
                    tmpLastPercent += perRunPercent;
                    // The last step, at 0.45 s, refreshes the pumpkins. If the value is full, it
                    // jumps to 1 so the placement below hides the ghost.
                    if (index == 9)
                    {
                        updatePumpkin();
                        if (Proxy.moonlightCleanProxy.specalValue == Proxy.moonlightCleanProxy.totalValue)
                        {
                            tmpLastPercent = 1;
                        }
                    } 
                    runGhostPos(tmpLastPercent);
                }));
            }
            // Returns to idle at 0.5 s, after the last move at 0.45 s.
            StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, () =>
            {
                Img_ghost.getGeneralidle();
            }));
        }
        else
        {
            Debug.Log("runGhostPos"+percent);
            // Every footstep is shown first; the segment branch then hides those behind the ghost.
            for (int i = 0; i < GB_FootStepArr.Count; i++)
            {
                GB_FootStepArr[i].SetActive(true);
            }
            // A finished path hides the ghost and all footsteps.
            if (percent >= 1)
            {
                Img_ghost.gameObject.SetActive(false);
                for (int i = 0; i < GB_FootStepArr.Count; i++)
                {
                    GB_FootStepArr[i].SetActive(false);
                }
            }
            else
            {
                // Picks the first segment whose end fraction is at least percent. A percent of
                // exactly 0.5 with ends 0.25, 0.5 and 1.0 picks segment 1.
                for (int i = 0; i < PospercentArr.Count; i++)
                {
                    if (percent <= PospercentArr[i])
                    {
                        if (i > 0)
                        {
                            // Hides footsteps 0 to i-1, so footstep k disappears once the ghost is
                            // past segment k.
                            for (int j = i; j >= 1; j--)
                            {
                                if(GB_FootStepArr[j - 1]!= null)
                                {
                                    GB_FootStepArr[j - 1].SetActive(false);
                                }                              
                            }
                        }

                        // Converts percent to the fraction within segment i. With ends 0.5 and
                        // 1.0, a percent of 0.6 gives (0.6 - 0.5) / 0.5 = 0.2.
                        float dist = percent;
                        if (i > 0)
                        {
                            dist = percent - PospercentArr[i - 1];
                            dist = dist / (PospercentArr[i] - PospercentArr[i - 1]);
                        }
                        else
                        {
                            dist =  dist / PospercentArr[i];
                        }

                        // The sign of the x scale makes the model face the direction of the
                        // segment: positive when it runs rightward or straight up or down.
                        Vector3 Vec3 = Img_ghost.transform.localScale;
                        if (GB_PosArr[i].transform.localPosition.x <= GB_PosArr[i+1].transform.localPosition.x)
                        {
                            Vec3.x = 0.4f;
                        }
                        else
                        {
                            Vec3.x = -0.4f;
                        }

                        Img_ghost.transform.localScale = Vec3;

                        int X_dist= ((int)System.Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i + 1].transform.localPosition.x));
                        int Y_dist = ((int)System.Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i + 1].transform.localPosition.y));
                        Vector2 vec2;
                        vec2 = new Vector2();

                        float posFor = 0;
                        // The ghost moves only along the segment's longer axis, keeping the start
                        // point's other coordinate. This matches the path when the segments are
                        // axis-aligned.
                        if (X_dist > Y_dist)
                        {
                            vec2.y = GB_PosArr[i].transform.localPosition.y;
                            posFor = dist * X_dist;
                            if (GB_PosArr[i + 1].transform.localPosition.x > GB_PosArr[i].transform.localPosition.x)
                            {
                                vec2.x = GB_PosArr[i].transform.localPosition.x + posFor;
                            }
                            else
                            {
                                vec2.x = GB_PosArr[i].transform.localPosition.x - posFor;
                            }

                        }
                        else
                        {
                            vec2.x = GB_PosArr[i].transform.localPosition.x;
                            posFor = dist * Y_dist;
                            if (GB_PosArr[i + 1].transform.localPosition.y > GB_PosArr[i].transform.localPosition.y)
                            {
                                vec2.y = GB_PosArr[i].transform.localPosition.y + posFor;
                            }
                            else
                            {
                                vec2.y = GB_PosArr[i].transform.localPosition.y - posFor;
                            }
                        }
                        // Assigning the Vector2 sets local z to 0.
                        Img_ghost.transform.localPosition = vec2;

                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Shown while at least one unit of item 110 is held, which is the exchange panel's required
    /// item.
    /// </summary>
    public void updateDrawPropRedPoint()
    {
        Img_redPoint.SetActive(false);
        if (Model.userVo.getItemValue(global::protocol.ITEM_TYPE.ITEM, 110) >= 1)
        {
            Img_redPoint.SetActive(true);
        }
    }

    public void updateTask()
    {
        // Shows each task's conNum divided by the task's ConNum, over the task's Limit.
        Txt_task1.text = string.Format("{0}/{1}", Proxy.moonlightCleanProxy.list[20001].conNum / BaseData.EventTaskBaseMap[20001].ConNum, BaseData.EventTaskBaseMap[20001].Limit);
        Txt_task2.text = string.Format("{0}/{1}", Proxy.moonlightCleanProxy.list[20002].conNum / BaseData.EventTaskBaseMap[20002].ConNum, BaseData.EventTaskBaseMap[20002].Limit);
    }

    /// <summary>
    /// The default of -1 refreshes all four pumpkins. Any other value must be 0 to 3, because it
    /// indexes the lists and maps to task 20003 + index.
    /// </summary>
    public void updatePumpkin(int index=-1)
    {
        if (index == -1)
        {
            for (int i = 0; i < 4; i++)
            {
                updatePumpkin(i);
            }
        }
        else
        {
            hadOpenpumpkinArr[index].SetActive(false);
            unOpenpumpkinArr[index].SetActive(false);
            canClickpumpkinArr[index].SetActive(false);
            // Once specalValue reaches the task's ConNum2, the pumpkin becomes clickable while
            // takeNum is below 1 and shows as opened after that. Below the threshold it shows as
            // unopened.
            if (Proxy.moonlightCleanProxy.specalValue >= BaseData.EventTaskBaseMap[20003 + index].ConNum2)
            {
                if(Proxy.moonlightCleanProxy.list[20003 + index].takeNum < 1)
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
                hadOpenpumpkinArr[index].SetActive(false);
                unOpenpumpkinArr[index].SetActive(true);
                canClickpumpkinArr[index].SetActive(false);
            }
        }
    }

    public void updatePropNum()
    {
        Txt_propNum1.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 109).ToString();
    }

    /// <summary>
    /// All three are made visible on every call, whatever the data.
    /// </summary>
    public void updateWalkBtnState()
    {
        Btn_walk.SetActive(true);
        Btn_add.SetActive(true);
        Txt_tip.gameObject.SetActive(true);
    }

    DataDynamic addGrid;
    /// <summary>
    /// Adds an entry to addGrid whose label carries addValue inside NGUI colour tags.
    /// </summary>
    public void showAdd(int addValue)
    {
        addGrid.addData(new LimitActivityCommonAddItemVo(
            string.Format("[FFE538]清洁度+[00FF36]{0}[-][-]", addValue), false



            ));
    }

    /// <summary>
    /// Exactly one of the two buttons is visible: Btn_draw when specalValue has reached totalValue,
    /// Btn_searchRoom otherwise.
    /// </summary>
    public void updateDrawBtnState()
    {
        Btn_draw.SetActive(false);
        Btn_searchRoom.SetActive(false);
        if (Proxy.moonlightCleanProxy.specalValue >= Proxy.moonlightCleanProxy.totalValue)
        {
            Btn_draw.SetActive(true);
        }
        else
        {
            Btn_searchRoom.SetActive(true);
        }
    }
}
