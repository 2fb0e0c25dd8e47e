/*
 * Builds and refreshes the screen for the BIG_STOMACH_KING timed activity. show runs init once to
 * find the child widgets and wire their click and hover handlers. It then fills in the activity
 * dates, the task reset countdown, task progress, the satiation bar, the item 87 count, the five
 * reward slots and a red point, reading from DoubleTwelveProxy and BaseData. DoubleTwelveProxy
 * calls the public update methods and showAdd when server responses arrive, so those methods rely
 * on init having run. While the object is enabled, a Timing listener counts the reset timer down
 * and requests fresh data when it expires; hide destroys the object instead of hiding it.
 */
using System.Collections.Generic;
using System;
using protocol;
using UnityEngine;


/**
 * 双十二活动层
 **/
public class DoubleTwelveLayer : UIBaseView {

    /// <summary>
    /// Guards init so that widget lookups and handler wiring happen only once for each instance.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Public so that DoubleTwelveProxy can check whether it is active and pass notice logs to it.
    /// </summary>
    public LimitActivityCommonNoticBarPanel DoubleTwelveHornPanel;

    private UILabel Txt_time;

    private UILabel Txt_taskUpdateTime;
    /// <summary>
    /// Seconds left until the next task reset, set in show and counted down by onTiming.
    /// </summary>
    private long    taskUpdateLastTime;
    private UILabel Txt_task1;
    private UILabel Txt_task2;

    /// <summary>
    /// init fills these four lists in step, one entry per slot, so index i in each list refers to
    /// the same reward slot (0 to 4).
    /// </summary>
    private List<UISprite> Img_heroArr = new List<UISprite>();
    private List<UIButton> Btn_exchangeArr = new List<UIButton>();
    private List<UILabel> Txt_getNoticArr = new List<UILabel>();
    private List<GameObject> showVFXArr = new List<GameObject>();

    private UIButton Btn_draw;

    private UISprite Img_SatiationBar;
    private UILabel Txt_SatiationBar;

    private UILabel Txt_coinNum;

    private DoubleTwelveExchangePanel doubleTwelveExchangePanel;
    private DoubleTwelveAwaradReviewPanel doubleTwelveAwaradReviewPanel;

    private DataDynamic addGrid;

    /// <summary>
    /// Threshold above which an added satiation value is shown as the big variant in showAdd.
    /// </summary>
    private int nBigCirtNum;
    /// <summary>
    /// How many of item 87 one satiation draw costs; it is used for the cost check and for the
    /// count label.
    /// </summary>
    private int nDrawNeedNum;

    /**
     * 构造函数
     **/
    public DoubleTwelveLayer()
    {

    }

    /**
     * 活动界面初始化函数
     **/
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        //关闭按钮
        GameObject Btn_close  = Utils.FindChild(this.transform,"Btn_close").gameObject;
        UIEventListener.Get(Btn_close).onClick = delegate (GameObject go)
        {
            Proxy.doubleTwelveProxy.hide();
        };

        //获得者列表
        DoubleTwelveHornPanel = Utils.FindChild(this.transform, "DoubleTwelveHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        //活动时间
        Txt_time = Utils.FindChildByType<UILabel>(this.transform, "Txt_time");

        //刷新时间
        Txt_taskUpdateTime = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskUpdateTime");

        //福利任务
        UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc1");
        // Task keys 14001 and 14002 must exist in EventTaskBaseMap, or the indexer throws.
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[14001].dsc;
        UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc2");
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[14002].dsc;

        Txt_task1 = Utils.FindChildByType<UILabel>(Txt_taskDesc1.transform, "Txt_task1");
        Txt_task2 = Utils.FindChildByType<UILabel>(Txt_taskDesc2.transform, "Txt_task2");

        // Hero ids come from a comma-separated config field, which must hold at least five entries
        // or heroIdArr[i] throws.
        string[] heroIdArr = BaseData.EventTaskBaseMap[14001].ConNum3.Split(',');
        for (int i = 0; i < 5; i++)
        {
            // Copy of i for the closure: a C# for-loop variable is shared by every iteration, so
            // capturing i directly would make every button send the value i has after the loop
            // (5).
            int index = i;

            //英雄头像
            UISprite Img_hero = Utils.FindChildByType<UISprite>(this.transform, "Img_hero" + (i + 1));
            // The sprite name is built from the skin id that userVo gives for the hero id; for
            // example, skin 1203 gives hero_1203.
            Img_hero.spriteName = string.Format("hero_{0}", Model.userVo.getBaseSkinId(int.Parse(heroIdArr[i])));
            Img_heroArr.Add(Img_hero);

            //领取按钮
            UIButton Btn_exchange = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchange" + (i + 1));
            UIEventListener.Get(Btn_exchange.gameObject).onClick = delegate (GameObject go)
            {
                /**
                 * 发送领取请求
                 * 参数一：活动ID
                 * 参数二：任务ID
                 * 参数三：分支ID
                 **/ 
                new EventTaskTakeRqst(FEATURE_TIME_KEY.BIG_STOMACH_KING, 14003 + index, 0).send();
            };
            Btn_exchangeArr.Add(Btn_exchange);

            //领取按钮提示
            UILabel Txt_getNotic = Utils.FindChildByType<UILabel>(Btn_exchange.transform, "Txt_getNotic");
            Txt_getNoticArr.Add(Txt_getNotic);

            //领取特效
            GameObject showVFX = Utils.FindChild(Btn_exchange.transform, "showVFX").gameObject;
            showVFXArr.Add(showVFX);
        }

        //饱食度获取区
        //抽奖
        Btn_draw = Utils.FindChildByType<UIButton>(this.transform, "Btn_draw");
        UIEventListener.Get(Btn_draw.gameObject).onClick = delegate (GameObject go)
        {
            // This button only opens the preview panel; the actual draw request is sent from
            // Btn_exchangeFood.
            doubleTwelveExchangePanel.show();
        };

        //奖励回顾
        UIButton Btn_rewardReview = Utils.FindChildByType<UIButton>(this.transform, "Btn_rewardReview");
        UIEventListener.Get(Btn_rewardReview.gameObject).onClick = delegate (GameObject go)
        {
            doubleTwelveAwaradReviewPanel.show();
        };

        //饱食度槽
        Img_SatiationBar = Utils.FindChildByType<UISprite>(this.transform, "Img_SatiationBar");
        Txt_SatiationBar = Utils.FindChildByType<UILabel>(this.transform, "Txt_SatiationBar");

        //金币数
        Txt_coinNum = Utils.FindChildByType<UILabel>(this.transform, "Txt_coinNum");

        //加金币
        UIButton Btn_addCoinNum = Utils.FindChildByType<UIButton>(this.transform, "Btn_addCoinNum");
        UIEventListener.Get(Btn_addCoinNum.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(87);
        };

        //抽奖
        UIButton Btn_exchangeFood = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchangeFood");
        UIEventListener.Get(Btn_exchangeFood.gameObject).onClick = delegate (GameObject go)
        {
            /**
             * 检测货币是否充足
             * 参数一：货币类型
             * 参数二：货币ID
             * 参数三：货币数量
             * 参数四：是否立即购买(弹出快速购买界面)
             **/ 
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 87, nDrawNeedNum, true))
            {
                return;
            }

            /**
             * 发送饱食度抽奖
             * 参数一：活动ID
             **/
            new EventDrawRqst(FEATURE_TIME_KEY.BIG_STOMACH_KING,false,0,0).send();
        };

        //预览面板
        doubleTwelveExchangePanel = Utils.FindChild(this.transform, "doubleTwelveExchangePanel").gameObject.AddComponent<DoubleTwelveExchangePanel>();
        //奖励面板
        doubleTwelveAwaradReviewPanel = Utils.FindChild(this.transform, "doubleTwelveAwardReviewLevelPanel").gameObject.AddComponent<DoubleTwelveAwaradReviewPanel>();

        //增加数字滚动
        addGrid = Utils.FindChildByType<DataDynamic>(this.transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));
        //巨型抽奖出现值
        nBigCirtNum = int.Parse(BaseData.EventTypeBaseMap[14].SpecialChances.Split(';')[0].Split(',')[1]);

        //简介信息
        for (int i = 1; i <= 5; i++)
        {
            GameObject Img_exchangeBg = Utils.FindChild(this.transform, "Img_exchangeBg" + i).gameObject;
            // Here index runs 1 to 5, so 14002 + index covers tasks 14003 to 14007, matching the
            // claim buttons.
            int index = i;
            UIEventListener.Get(Img_exchangeBg).onHover = delegate(GameObject go, bool state)
            {
                if (state)
                {
                    Proxy.descTipProxy.show(BaseData.EventTaskBaseMap[14002 + index].dsc, Img_exchangeBg.transform.position, new Vector3(0, -20, 0), true);
                }
                else
                {
                    Proxy.descTipProxy.hide();
                }
            };
        }

        //抽奖提示
        UILabel Txt_drawTip = Utils.FindChildByType<UILabel>(this.transform, "Txt_drawTip");
        // TotalValue is set once in the proxy constructor, so this label is filled only here in
        // init.
        Txt_drawTip.text = string.Format("饱食度达{0}", Proxy.doubleTwelveProxy.TotalValue);

        //饱食度抽奖需求数量
        nDrawNeedNum = int.Parse(BaseData.EventTypeBaseMap[14].Item.Split(';')[0].Split(',')[2]);
    }

    /**
     * 活动界面显示
     **/
    public override void show()
    {
        // init has to run before base.show and before the widget fields below are used; after the
        // first call it returns at once.
        init();
        base.show();

        //活动时间
        CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.BIG_STOMACH_KING);
        DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
     
        Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);

        //刷新时间
        DateTime now = Proxy.timeProxy.getNowDateTime();
        // Seconds until the next multiple of ResetParam minutes counted from midnight. With
        // ResetParam 60 at 10:15:30, 36930 seconds have passed, 36930 % 3600 = 930, so 3600 - 930
        // = 2670 seconds remain. ResetParam is the modulo divisor, so it must be positive.
        taskUpdateLastTime = (BaseData.EventTaskBaseMap[14001].ResetParam * 60) - ((now.Hour * 3600) + (now.Minute * 60) + (now.Second)) % (BaseData.EventTaskBaseMap[14001].ResetParam * 60);
        Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));

        //任务进度
        Txt_task1.text = string.Format("{0}/{1}", Proxy.doubleTwelveProxy.list[14001].conNum/BaseData.EventTaskBaseMap[14001].ConNum, BaseData.EventTaskBaseMap[14001].Limit);
        Txt_task2.text = string.Format("{0}/{1}", Proxy.doubleTwelveProxy.list[14002].conNum / BaseData.EventTaskBaseMap[14002].ConNum, BaseData.EventTaskBaseMap[14002].Limit);
        
        //饱食度
        updateSatiationBar();
        //金币数
        updateCoinNum();
        //领取挑战信息
        updateChallengeStatus();

        //抽奖红点
        updateRewardDrawRedPoint();

        //预览关闭
        doubleTwelveExchangePanel.hide();
        //奖励回顾关闭
        doubleTwelveAwaradReviewPanel.hide();

        //喇叭获取者
        DoubleTwelveHornPanel.show(FEATURE_TIME_KEY.BIG_STOMACH_KING);
    }

    /**
     * 活动界面关闭
     **/
    public override void hide()
    {
        // Destroying the object also disables it, so OnDisable runs and removes the Timing
        // listener.
        GameObject.Destroy(this.gameObject);
    }

    //定时刷新
    private void OnEnable()
    {
        // The listener is added on enable and removed on disable, so the countdown only runs while
        // the layer is active.
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    private void onTiming(GameEventArgs e)
    {
        // At zero the countdown restarts from the same formula as show, and fresh activity data is
        // requested because the tasks have reset; otherwise it drops by one for each Timing event.
        if (taskUpdateLastTime <= 0)
        {
            DateTime now = Proxy.timeProxy.getNowDateTime();
            taskUpdateLastTime = (BaseData.EventTaskBaseMap[14001].ResetParam * 60) - ((now.Hour * 3600) + (now.Minute * 60) + (now.Second)) % (BaseData.EventTaskBaseMap[14001].ResetParam * 60);
            EventDataInfoRqst dataRqst = new EventDataInfoRqst(FEATURE_TIME_KEY.BIG_STOMACH_KING);
            dataRqst.send();
        }
        else
        {
            taskUpdateLastTime--;
        }
        Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
    }

    /**
     * 饱食度槽更新
     **/
    public void updateSatiationBar()
    {
        // The label reads current/total and is replaced by the full text once current reaches
        // total.
        Txt_SatiationBar.text = string.Format("{0}/{1}", Proxy.doubleTwelveProxy.SpecalValue, Proxy.doubleTwelveProxy.TotalValue);
        if (Proxy.doubleTwelveProxy.SpecalValue >= Proxy.doubleTwelveProxy.TotalValue)
        {
            Txt_SatiationBar.text = "已满";
        }
        // The float casts avoid integer division: 30 of 120 fills 0.25.
        Img_SatiationBar.fillAmount = (float)Proxy.doubleTwelveProxy.SpecalValue / (float)Proxy.doubleTwelveProxy.TotalValue;
    }

    /**
     * 金币数量更新
     **/
    public void updateCoinNum()
    {
        // Shows the owned count over the cost of one draw; for example, 7/5 means a draw can be
        // afforded.
        Txt_coinNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(ITEM_TYPE.ITEM, 87), nDrawNeedNum);
    }

    /**
     * 领取挑战信息
     **/
    public void updateChallengeStatus()
    {
        // Each slot is reset first, with hero and notice hidden, and then put into one of three
        // states by its task's ConNum2 threshold and its takeNum.
        for (int i = 0; i < 5; i++)
        {
            Img_heroArr[i].gameObject.SetActive(false);
            Txt_getNoticArr[i].gameObject.SetActive(false);
            //进度是否到达
            if (Proxy.doubleTwelveProxy.SpecalValue >= BaseData.EventTaskBaseMap[14003 + i].ConNum2)
            {
                //领取判定
                if (Proxy.doubleTwelveProxy.list[14003 + i].takeNum < 1)
                {
                    Btn_exchangeArr[i].gameObject.SetActive(true);
                    Btn_exchangeArr[i].isEnabled = true;
                    Txt_getNoticArr[i].gameObject.SetActive(true);

                    //领取特效
                    showVFXArr[i].SetActive(true);

                    Txt_getNoticArr[i].text = "点击领取";
                }
                else
                {
                    Btn_exchangeArr[i].gameObject.SetActive(false);
                    Btn_exchangeArr[i].isEnabled = false;
                    showVFXArr[i].SetActive(false);

                    Img_heroArr[i].gameObject.SetActive(true);
                    // Claimed slots show the hero with the Sprite child turned on and a fixed
                    // label.
                    Utils.FindChildByType<UILabel>(Img_heroArr[i].transform, "Label").text = "击败";
                    Utils.FindChild(Img_heroArr[i].transform, "Sprite").gameObject.SetActive(true);
                }
            }
            //未到达
            else
            {
                Btn_exchangeArr[i].gameObject.SetActive(false);
                Btn_exchangeArr[i].isEnabled = false;
                showVFXArr[i].SetActive(false);

                Img_heroArr[i].gameObject.SetActive(true);
                Utils.FindChild(Img_heroArr[i].transform, "Sprite").gameObject.SetActive(false);
                // Unreached slots show on the hero label the threshold value that is still needed.
                Utils.FindChildByType<UILabel>(Img_heroArr[i].transform, "Label").text = BaseData.EventTaskBaseMap[14003 + i].ConNum2.ToString();
            }
        }
    }

    /**
     * 增加值显示
     **/
    public void showAdd(int addValue)
    {
        //巨型与普通特殊判定
        addGrid.addData(new LimitActivityCommonAddItemVo(addValue, (addValue > nBigCirtNum) ? true : false));
    }

    /**
     * 抽奖红点
     **/
    public void updateRewardDrawRedPoint()
    {
        // Looked up again on every call instead of being cached in init.
        GameObject Img_redPoint = Utils.FindChild(this.transform, "Img_redPoint").gameObject;
        Img_redPoint.SetActive(false);
        //需求道具充足
        if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 88, 1, false))
        {
            Img_redPoint.SetActive(true);
        }
    }
}
