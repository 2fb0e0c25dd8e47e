/*
 * Drives the DRAGON_LOOKING_UP activity screen. init() runs once: it binds child widgets, sets up
 * the exchange panel from event task 27008 and reads ten waypoints GB_Pos1..GB_Pos10 into a path.
 * For that path it stores each segment's end as a fraction of the total length. show() calls
 * init(), then loads the ghost model and places it at specalValue/totalValue along the path, and
 * refreshes every button, label and reward ball from proxy and model state. runGhostPos turns a
 * 0..1 fraction into a point on one path segment, or animates a move between two fractions in ten
 * timed steps. The public update methods each read current state on every call, so they can be
 * called on their own after show() has run init().
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using protocol;

public class DragonLookingUpLayer : UIBaseView {
    public GameObject btnClose;
    public UILabel Txt_time;
    public UILabel Txt_taskDesc1;
    public UILabel Txt_taskDesc2;
    public UILabel Txt_task1;
    public UILabel Txt_task2;
    public UILabel Txt_propNum1;
    UILabel Txt_propAllNum;
    public GameObject Btn_draw;
    public GameObject Btn_add;
    public GameObject Btn_walk;
    public GameObject Btn_searchRoom;
    public GameObject Btn_review;
    public GameObject Img_redPoint;
    List<GameObject> GB_PosArr = new List<GameObject>();
    List<float> PospercentArr = new List<float>();
    HeroModelItem Img_ghost;
    int allLen;
    List<GameObject> Img_rewardBallArr = new List<GameObject>();
    bool isInit;
    public LimitActivityCommonNoticBarPanel DragonLookingUpHornPanel;
    public LimitActivityCommonExchangePanel dragonLookingUpExchangePanel;
    DataDynamic addGrid;

    /// <summary>
    /// The isInit guard matters because init() calls AddComponent. A second pass would attach
    /// duplicate components and append another ten waypoints, fractions and balls to the lists.
    /// </summary>
    void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        DragonLookingUpHornPanel = Utils.FindChild(transform, "dragonLookingUpHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        dragonLookingUpExchangePanel = Utils.FindChild(transform, "dragonLookingUpExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        // The exchange panel is configured entirely from the task 27008 table row. ExchangeNum
        // counts the comma-separated GiftId entries, so "301,302" gives 2.
        dragonLookingUpExchangePanel.ExchangeTaskId = 27008;
        dragonLookingUpExchangePanel.CurActivty = FEATURE_TIME_KEY.DRAGON_LOOKING_UP;
        dragonLookingUpExchangePanel.NeedPropItemId = BaseData.EventTaskBaseMap[dragonLookingUpExchangePanel.ExchangeTaskId].MonId;
        dragonLookingUpExchangePanel.ExchangeNum = BaseData.EventTaskBaseMap[dragonLookingUpExchangePanel.ExchangeTaskId].GiftId.Split(',').Length;
        dragonLookingUpExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[dragonLookingUpExchangePanel.ExchangeTaskId].MonNum;

        Utils.setUiItemWithSameName(this,
            new string[] {
                "btnClose",
                "Txt_time",
                "Btn_pumpkin1",
                "Btn_draw",
                "Btn_searchRoom",
                "Txt_taskDesc1",
                "Txt_taskDesc2",
                "Txt_task1",
                "Txt_task2",
                "Btn_add",
                "Btn_walk",
                "Btn_review",
            });

        Utils.setUiItemWithSameName(this, new string[] { "Txt_propNum1" }, "Btn_walk");
        Utils.setUiItemWithSameName(this, new string[] { "Img_redPoint" }, "Btn_draw");
        
        // Closing destroys the whole GameObject, not just hides it. All init() state goes with it,
        // so the next opening needs a fresh instance.
        UIEventListener.Get(btnClose).onClick = delegate(GameObject go) {
            Proxy.dragonLookingUpProxy.hide();
            Destroy(gameObject);
        };
        // Each segment's length is the larger of |dx| and |dy|, truncated to int. This matches
        // runGhostPos, which moves along one axis only. Example: (0,0)->(100,20)->(100,80) gives
        // allLen = 100 + 60 = 160.
        for (int i = 0; i < 10; ++i) {
            GB_PosArr.Add(Utils.FindChild(transform, string.Format("GB_Pos{0}",i + 1)).gameObject);
            if (i > 0) {
                allLen += Math.Max((int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i-1].transform.localPosition.x),
    (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y));
            }
        }
        // This second pass fills PospercentArr with nine cumulative fractions, one per segment;
        // entry i is the end of the segment from GB_PosArr[i] to GB_PosArr[i+1]. With the example
        // above the entries are 100/160 = 0.625 and 160/160 = 1, and the last entry is always 1.
        int toalLen = 0;
        for (int i = 0; i < 10; ++i) {
            if (i > 0) {
                toalLen += Math.Max((int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i - 1].transform.localPosition.x),
                    (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i - 1].transform.localPosition.y));
                PospercentArr.Add(toalLen * 1f / allLen);
            }
        }
        // Both buttons open the same panel, and updateDrawBtnState shows exactly one of them at a
        // time.
        UIEventListener.Get(Btn_draw).onClick = delegate(GameObject go) {
            dragonLookingUpExchangePanel.show();
        };
        UIEventListener.Get(Btn_searchRoom).onClick = delegate(GameObject go) {
            dragonLookingUpExchangePanel.show();
        };
        UIEventListener.Get(Btn_add).onClick = delegate(GameObject go) {
            Proxy.exchangeTipProxy.show(116);
        };
        // A walk needs drawPerUseProp of item 116. If the count falls short, costItemEnough
        // returns false and no request is sent. This handler does not refresh the screen itself.
        UIEventListener.Get(Btn_walk).onClick = delegate(GameObject go) {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 116, Proxy.dragonLookingUpProxy.drawPerUseProp, true)) {
                return;
            }
            new EventDrawRqst(FEATURE_TIME_KEY.DRAGON_LOOKING_UP, false, 0, 0).send();
        };
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[27001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[27002].dsc;
        // The five preview slots show drop rows 216..220, using ItemNumMin as the displayed count.
        for (int i = 0; i < 5; ++i) {
            RewardItem item = Utils.FindChild(transform,string.Format("rewardItem{0}", i + 1)).gameObject.AddComponent<RewardItem>();
            item.updateData(new RewardItemVo(BaseData.DropBaseMap[216 + i].ItemType,
                BaseData.DropBaseMap[216 + i].ItemId, 
                BaseData.DropBaseMap[216 + i].ItemNumMin));
        }
        // Each ball shows the gift of task 27003+i, skipping item 117. If several other entries
        // remain, each updateData overwrites the last, so the final one is shown. Balls are stored
        // in task order for updateRewardBall.
        for (int i = 0; i < 5; ++i) {
            GameObject ball = Utils.FindChild(transform, string.Format("Img_rewardBall{0}",i + 1)).gameObject;
            RewardItem item = Utils.FindChild(ball.transform,"rewardItem").gameObject.AddComponent<RewardItem>();
            IList<GiftBaseVo> giftArr = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[27003 + i].GiftId)];
            foreach (GiftBaseVo giftbasevo in giftArr) {
                if (giftbasevo.ItemId != 117) {
                    item.updateData(new RewardItemVo(giftbasevo.ItemType, giftbasevo.ItemId, giftbasevo.ItemNum));
                }
            }
            Img_rewardBallArr.Add(ball);
        }
        Img_ghost = Utils.FindChild(transform,"Img_ghost").gameObject.AddComponent<HeroModelItem>();
        // addGrid is set to render LimitActivityCommonAddItem; showAdd feeds it entries.
        addGrid=Utils.FindChildByType<DataDynamic>(transform,"addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));
        UIButton btnProbability =Utils.FindChildByType<UIButton>(transform,"Btn_probility");
        // The title and list are written into the shared commonDesTipProxy before show(), so the
        // popup displays this activity's probability data.
        UIEventListener.Get(btnProbability.gameObject).onClick = delegate(GameObject go) {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.dragonLookingUpProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
        UIButton btnRedpack = Utils.FindChildByType<UIButton>(transform, "Btn_openRedpack");
        UIEventListener.Get(btnRedpack.gameObject).onClick = delegate(GameObject go) {
            Proxy.openRedpackProxy.show();
        };
        UILabel txtUsePropNotic = Utils.FindChildByType<UILabel>(transform, "Txt_usePropNotic");
        txtUsePropNotic.text = string.Format("每{0}根龙骨棒可驱使1次", Proxy.dragonLookingUpProxy.drawPerUseProp);
        // Txt_propAllNum is not public, so it is looked up here; updatePropNum depends on this
        // assignment.
        Txt_propAllNum = Utils.FindChildByType<UILabel>(transform, "Txt_propAllNum");
    }

    public override void show() {

        // init() must come first because every step below uses fields and lists it fills.
        init();

        base.show();

        CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.DRAGON_LOOKING_UP);
        DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);

        // Prints begin-end as Year.MM.DD-Year.MM.DD, with month and day zero-padded to two digits.
        Txt_time.text = string.Format("{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}",
            beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
        HeroModelItemVo ghostItem = new HeroModelItemVo(20002, 31);
        ghostItem.bNotHero = true;
        ghostItem.bShowEnterAnimator = false;
        // The position is set only after the model has loaded. The 1.0f factor forces float
        // division, so specalValue 3 and totalValue 10 give 0.3 instead of 0.
        Img_ghost.show(ghostItem, delegate() {
            Img_ghost.getGeneralidle();
            runGhostPos(Proxy.dragonLookingUpProxy.specalValue * 1.0f / Proxy.dragonLookingUpProxy.totalValue);
        });
        updateDrawBtnState();
        updateDrawPropRedPoint();
        updateTask();
        updateRewardBall();
        updatePropNum();
        updateWalkBtnState();
        DragonLookingUpHornPanel.show(FEATURE_TIME_KEY.DRAGON_LOOKING_UP);
        dragonLookingUpExchangePanel.hide();
        // The red packet popup opens automatically only while its duration is positive and at
        // least one claim remains (max minus taken > 0).
        if (Proxy.openRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.openRedpackProxy.CanGetRedpackMaxTimes -
            Proxy.openRedpackProxy.GetCurRedpackTimes > 0) {
            Proxy.openRedpackProxy.show();
        }
    }

    /// <summary>
    /// With bRun, ten callbacks 0.05 s apart each add (percent - lastPercent)/10 and then
    /// reposition in non-run mode. For example, 0.2 to 0.4 moves in steps of 0.02 and reaches 0.4
    /// at 0.45 s; the idle animation returns at 0.5 s. Without bRun, the ghost jumps straight to
    /// percent.
    /// </summary>
    public void runGhostPos(float percent,bool bRun = false,float lastPercent = 0) {
        if (bRun) {
            Img_ghost.getRun();
            float tmpLastPercent = lastPercent;
            float perRunPercent = (percent - tmpLastPercent) / 10f;
            for (int i = 0; i < 10; ++i) {
                // index copies i so each closure knows its own step. tmpLastPercent is
                // deliberately shared by all ten closures, so each step builds on the running
                // value.
                int index = i;
                StartCoroutine(
                    Utils.callFuncAfterDelayTime(
                        i * 0.05f,
                        delegate() {
                            tmpLastPercent += perRunPercent;
                            // On the last step, reaching the full total forces the fraction to
                            // exactly 1. This avoids float drift leaving it just below 1, and the
                            // non-run branch then hides the ghost.
                            if (index == 9 && Proxy.dragonLookingUpProxy.specalValue == Proxy.dragonLookingUpProxy.totalValue)
                            {
                                tmpLastPercent = 1;
                            }
                            runGhostPos(tmpLastPercent);
                        })
                );
            }
            StartCoroutine(
                Utils.callFuncAfterDelayTime(
                    0.5f,
                    delegate() {
                        Img_ghost.getGeneralidle();
                    })
            );
        } else {
            Debug.Log("runGhostPos" + percent);
            // A fraction of 1 or more means the end of the path, so the ghost is hidden instead of
            // placed.
            if (percent >= 1) {
                Img_ghost.gameObject.SetActive(false);
                return;
            }
            // Finds the first segment whose cumulative end is at least percent and rescales
            // percent to a 0..1 position inside it. With ends 0.625 and 1, percent 0.8 picks i=1
            // and gives (0.8-0.625)/0.375 ≈ 0.467.
            for (int i = 0;i < PospercentArr.Count; ++i) {
                if (percent <= PospercentArr[i]) {
                    float newpercent = percent;
                    if (i > 0) {
                        newpercent = percent - PospercentArr[i-1];
                        newpercent /= PospercentArr[i] - PospercentArr[i - 1];
                    } else {
                        newpercent /= PospercentArr[i];
                    }
                    // The sign of the x scale faces the model toward the next waypoint: positive
                    // when that waypoint is to the right or level, negative when it is to the
                    // left. The size stays 0.9.
                    Vector3 adjust = Img_ghost.transform.localScale;
                    if (GB_PosArr[i].transform.localPosition.x <= GB_PosArr[i + 1].transform.localPosition.x) {
                        adjust.x = 0.9f;
                    } else {
                        adjust.x = -0.9f;
                    }
                    Img_ghost.transform.localScale = adjust;
                    int x = (int)Math.Abs(GB_PosArr[i].transform.localPosition.x - GB_PosArr[i + 1].transform.localPosition.x);
                    int y = (int)Math.Abs(GB_PosArr[i].transform.localPosition.y - GB_PosArr[i + 1].transform.localPosition.y);
                    Vector2 realPos = new Vector2();
                    float distance = 0;
                    // The ghost moves only along the segment's dominant axis and keeps the start
                    // waypoint's other coordinate. Continuing the example, segment
                    // (100,20)->(100,80) has y > x, so y = 20 + 0.467*60 ≈ 48 and x stays 100.
                    if (x > y) {
                        realPos.y = GB_PosArr[i].transform.localPosition.y;
                        distance = newpercent * x;
                        if (GB_PosArr[i + 1].transform.localPosition.x > GB_PosArr[i].transform.localPosition.x) {
                            realPos.x = GB_PosArr[i].transform.localPosition.x + distance;
                        } else {
                            realPos.x = GB_PosArr[i].transform.localPosition.x - distance;
                        }
                    } else {
                        realPos.x = GB_PosArr[i].transform.localPosition.x;
                        distance = newpercent * y;
                        if (GB_PosArr[i + 1].transform.localPosition.y > GB_PosArr[i].transform.localPosition.y) {
                            realPos.y = GB_PosArr[i].transform.localPosition.y + distance;
                        } else {
                            realPos.y = GB_PosArr[i].transform.localPosition.y - distance;
                        }
                    }
                    Img_ghost.transform.localPosition = realPos;
                    break;
                }
            }
        }
    }

    public void updateDrawPropRedPoint() {
        Img_redPoint.SetActive(false);
        // The red point on the draw button shows whenever at least one of item 117 is held.
        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 117) >= 1) {
            Img_redPoint.SetActive(true);
        }
    }

    public void updateTask() {
        // The integer division by ConNum turns raw progress into completed rounds, so conNum 7
        // with ConNum 3 shows 2/Limit.
        Txt_task1.text = string.Format("{0}/{1}", Proxy.dragonLookingUpProxy.list[27001].conNum / BaseData.EventTaskBaseMap[27001].ConNum, BaseData.EventTaskBaseMap[27001].Limit);
        Txt_task2.text = string.Format("{0}/{1}", Proxy.dragonLookingUpProxy.list[27002].conNum / BaseData.EventTaskBaseMap[27002].ConNum, BaseData.EventTaskBaseMap[27002].Limit);
    }

    public void updateRewardBall() {
        for (int i = 0; i < 5; ++i) {
            Img_rewardBallArr[i].SetActive(false);
            // A ball stays visible only while its threshold ConNum2 is still above specalValue, so
            // balls disappear as the ghost passes them.
            if (BaseData.EventTaskBaseMap[27003 + i].ConNum2 > Proxy.dragonLookingUpProxy.specalValue) {
                Img_rewardBallArr[i].SetActive(true);
            }
        }
    }

    public void updatePropNum() {
        // The first label shows how many walks the current item 116 stock affords, using integer
        // division: 25 items at 10 per walk shows 2. The second label shows the raw count over the
        // per-walk cost.
        Txt_propNum1.text = (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 116) / Proxy.dragonLookingUpProxy.drawPerUseProp).ToString();
        Txt_propAllNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 116) + "/" + Proxy.dragonLookingUpProxy.drawPerUseProp;
    }

    public void updateWalkBtnState() {
        Btn_walk.SetActive(true);
        Btn_add.SetActive(true);
        // Once specalValue reaches totalValue the path is finished, so walking and buying more of
        // the item are both hidden.
        if (Proxy.dragonLookingUpProxy.specalValue >= Proxy.dragonLookingUpProxy.totalValue) {
            Btn_walk.SetActive(false);
            Btn_add.SetActive(false);
        }
    }

    public void showAdd(int addValue) {
        // Each call appends one floating entry with the added amount, in the NGUI colour markup
        // used elsewhere.
        addGrid.addData(new LimitActivityCommonAddItemVo(string.Format("[FFE538]前进+[00FF36]{0}[-][-]",addValue), false));
    }

    public void updateDrawBtnState() {
        Btn_draw.SetActive(false);
        Btn_searchRoom.SetActive(false);
        // This uses the same completion test as updateWalkBtnState: a finished path shows
        // Btn_draw, otherwise Btn_searchRoom.
        if (Proxy.dragonLookingUpProxy.specalValue >= Proxy.dragonLookingUpProxy.totalValue) {
            Btn_draw.SetActive(true);
        } else {
            Btn_searchRoom.SetActive(true);
        }
    }
}
