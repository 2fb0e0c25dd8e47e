/*
 * Drives the Thanksgiving event window from the task state held in Proxy.thanksgivingProxy.list.
 * init runs once to bind labels and buttons and to read from the config tables how much of each
 * ingredient the three cook tasks need. show then fills in the reset countdown, task progress,
 * ingredient labels, tip bars and the exchange red point. Cook buttons send tasks 12004 to 12006
 * and tip buttons send tasks 12007 to 12009. When replies arrive, the proxy calls
 * updateNeedPropNum, updateLoading and updateExchangeBtnRedpoint again. While enabled, the view
 * counts the countdown down on each Timing event and asks for fresh data when it runs out.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ThanksgivingLayer : UIBaseView
{
    private bool isInit;
    //任务描述1
    private UILabel Txt_task1;
    //任务描述2
    private UILabel Txt_task2;
    //任务描述3
    private UILabel Txt_task3;

    //任务刷新倒计时
    private long taskUpdateLastTime;
    //任务刷新倒计时
    private UILabel Txt_taskUpdateTime;

    private GameObject Btn_exchange;
    /// <summary>
    /// Bar and percent label of each tip task, indexed like Btn_takeChargeArr, so index i belongs
    /// to task 12007 + i.
    /// </summary>
    private List<UISprite> Img_loadingArr = new List<UISprite>();
    private List<UILabel> Txt_loadingArr = new List<UILabel>();
    private UILabel Txt_need1_1;
    private UILabel Txt_need1_2;
    private UILabel Txt_need2_1;
    private UILabel Txt_need2_2;
    private UILabel Txt_need3_1;
    private UILabel Txt_need3_2;
    /// <summary>
    /// Ingredient amounts for the three cook tasks, two per task: indices 0 and 1 are for cook 1
    /// (items 77 and 74), 2 and 3 for cook 2 (75 and 74), and 4 and 5 for cook 3 (76 and 74).
    /// </summary>
    private List<int> needPropNumArr = new List<int>();
    /// <summary>
    /// Three buttons each in both lists; index i is tip task 12007 + i here and cook task 12004 + i
    /// in Btn_cookArr.
    /// </summary>
    private List<UIButton> Btn_takeChargeArr = new List<UIButton>();
    private List<UIButton> Btn_cookArr = new List<UIButton>();

    //兑换
    private ThankgivingExchangePanel thankgivingExchangePanel;
    //广播面板
    public LimitActivityCommonNoticBarPanel ThanksgivingHornPanel;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }

        this.isInit = true;

        //关闭按钮
        GameObject Btn_close = Utils.FindChild(this.transform, "Btn_close").gameObject;
        UIEventListener.Get(Btn_close).onClick = delegate(GameObject go)
        {
            Proxy.thanksgivingProxy.hide();
        };

        //刷新倒计时
        this.Txt_taskUpdateTime = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskUpdateTime");

        //烹饪所需道具数量
        for (int i = 0; i < BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12004].MonId].Count; i++)
        {
            // Appends the ItemNum of every entry in the gift list that task 12004's MonId points
            // to, then the loops for 12005 and 12006 follow. This loop order fixes the index pairs
            // read by updateNeedPropNum and the cook clicks, so each of these gift lists is
            // expected to hold two entries.
            this.needPropNumArr.Add(BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12004].MonId][i].ItemNum);
        }
        for (int i = 0; i < BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12005].MonId].Count; i++)
        {
            this.needPropNumArr.Add(BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12005].MonId][i].ItemNum);
        }
        for (int i = 0; i < BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12006].MonId].Count; i++)
        {
            this.needPropNumArr.Add(BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[12006].MonId][i].ItemNum);
        }

        //任务描述1
        UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc1");
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[12001].dsc;
        UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc2");
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[12002].dsc;
        UILabel Txt_taskDesc3 = Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc3");
        Txt_taskDesc3.text = BaseData.EventTaskBaseMap[12003].dsc;

        //任务进度
        this.Txt_task1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_task1");
        this.Txt_task2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_task2");
        this.Txt_task3 = Utils.FindChildByType<UILabel>(this.transform, "Txt_task3");

        //兑换道具
        for (int i = 1; i <= 4; i++)
        {
            // Per-iteration copy, so each handler keeps its own button number.
            int index = i;
            GameObject Btn_pripAdd = Utils.FindChild(this.transform, "Btn_add" + i).gameObject;
            UIEventListener.Get(Btn_pripAdd).onClick = delegate(GameObject go)
            {
                // Buttons 1 to 4 open the exchange tip for ids 74 to 77, e.g. Btn_add1 gives 71 +
                // 2 + 1 = 74.
                Proxy.exchangeTipProxy.show(71 + 2 + index);
            };
        }

        //烹饪
        for (int i = 1; i <= 3; i++)
        {
            int index = i;
            UIButton UIBtn_cook = Utils.FindChildByType<UIButton>(this.transform, "Btn_cook" + i);
            this.Btn_cookArr.Add(UIBtn_cook);
            UIEventListener.Get(UIBtn_cook.gameObject).onClick = delegate(GameObject go)
            {
                // Each cook checks its own ingredient pair in order, and the first shortfall
                // returns without sending. This check is what stops a short cook, because
                // updateNeedPropNum can leave the button enabled when items are missing.
                if (index == 1)
                {
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 77, this.needPropNumArr[0]))
                    {
                        return;
                    }
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 74, this.needPropNumArr[1]))
                    {
                        return;
                    }
                }
                else if (index == 2)
                {
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 75, this.needPropNumArr[2]))
                    {
                        return;
                    }
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 74, this.needPropNumArr[3]))
                    {
                        return;
                    }
                }
                else if (index == 3)
                {
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 76, this.needPropNumArr[4]))
                    {
                        return;
                    }
                    if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 74, this.needPropNumArr[5]))
                    {
                        return;
                    }
                }
                // Button index 1 to 3 maps to task 12004 to 12006, e.g. index 2 sends 12005.
                new EventTaskTakeRqst(FEATURE_TIME_KEY.THANKSGIVING_DAY, 12003 + index, 0).send();
            };

            //收取小费
            UIButton Btn_takeCharge = Utils.FindChildByType<UIButton>(this.transform, "Btn_takeCharge" + i);
            UIEventListener.Get(Btn_takeCharge.gameObject).onClick = delegate(GameObject go)
            {
                // Button index 1 to 3 maps to task 12007 to 12009; updateLoading decides whether
                // the button is enabled.
                new EventTaskTakeRqst(FEATURE_TIME_KEY.THANKSGIVING_DAY, 12006 + index, 0).send();
            };
            this.Btn_takeChargeArr.Add(Btn_takeCharge);

            this.Img_loadingArr.Add(Utils.FindChildByType<UISprite>(this.transform, "Img_loading" + i));
            this.Txt_loadingArr.Add(Utils.FindChildByType<UILabel>(this.transform, "Txt_loading" + i));
        }

        this.Txt_need1_1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need1_1");
        this.Txt_need1_2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need1_2");
        this.Txt_need2_1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need2_1");
        this.Txt_need2_2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need2_2");
        this.Txt_need3_1 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need3_1");
        this.Txt_need3_2 = Utils.FindChildByType<UILabel>(this.transform, "Txt_need3_2");

        //兑换
        this.thankgivingExchangePanel = Utils.FindChild(this.transform, "thankgivingExchangePanel").gameObject.AddComponent<ThankgivingExchangePanel>();
        this.Btn_exchange = Utils.FindChild(this.transform, "Btn_exchange").gameObject;
        UIEventListener.Get(this.Btn_exchange).onClick = delegate(GameObject go)
        {
            this.thankgivingExchangePanel.show();
        };

        //广播条面板
        this.ThanksgivingHornPanel = Utils.FindChild(this.transform, "ThanksgivingHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
    }

    public override void show()
    {
        // init must run before base.show and the updates below, since they use the widgets and
        // lists it fills.
        this.init();

        base.show();

        DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();
        // Seconds to the next reset boundary, with boundaries every ResetParam minutes counted
        // from midnight. E.g. ResetParam 240 gives a 14400-second period; at 05:30:00 (19800 s)
        // the remainder is 5400, leaving 9000 s. At an exact boundary the remainder is 0 and the
        // full period is returned, so the result is never 0.
        this.taskUpdateLastTime = BaseData.EventTaskBaseMap[12001].ResetParam * 60 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second) % (BaseData.EventTaskBaseMap[12001].ResetParam * 60);
        this.Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(this.taskUpdateLastTime));

        // Shows whole completions: the server count conNum is divided by the configured ConNum
        // with integer division, e.g. 7 / 3 shows 2, over Limit. list must already hold tasks
        // 12001 to 12003, which the proxy's data handler fills before showing.
        this.Txt_task1.text = string.Format("{0}/{1}", Proxy.thanksgivingProxy.list[12001].conNum / BaseData.EventTaskBaseMap[12001].ConNum, BaseData.EventTaskBaseMap[12001].Limit);
        this.Txt_task2.text = string.Format("{0}/{1}", Proxy.thanksgivingProxy.list[12002].conNum / BaseData.EventTaskBaseMap[12002].ConNum, BaseData.EventTaskBaseMap[12002].Limit);
        this.Txt_task3.text = string.Format("{0}/{1}", Proxy.thanksgivingProxy.list[12003].conNum / BaseData.EventTaskBaseMap[12003].ConNum, BaseData.EventTaskBaseMap[12003].Limit);

        // Each show starts with the exchange panel closed.
        this.thankgivingExchangePanel.hide();

        this.updateNeedPropNum();
        // -1 refreshes all three tip bars.
        this.updateLoading(-1);
        this.updateExchangeBtnRedpoint();

        this.ThanksgivingHornPanel.show(FEATURE_TIME_KEY.THANKSGIVING_DAY);
    }

    public void updateNeedPropNum()
    {
        // Each label reads owned/needed, green once the owned count reaches the need and red
        // otherwise, e.g. 3 owned of 5 needed shows "3/5" in red. Item 74 appears in all three
        // pairs and is compared against each pair's own need.
        Color ownColor = Utils.rgbToColor(0, 180, 34);
        Color notEnoughColor = Utils.rgbToColor(245, 1, 7);

        this.Txt_need1_1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 77) + "/" + this.needPropNumArr[0];
        this.Txt_need1_1.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 77) >= this.needPropNumArr[0] ? ownColor : notEnoughColor;
        this.Txt_need1_2.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) + "/" + this.needPropNumArr[1];
        this.Txt_need1_2.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[1] ? ownColor : notEnoughColor;

        this.Txt_need2_1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 75) + "/" + this.needPropNumArr[2];
        this.Txt_need2_1.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 75) >= this.needPropNumArr[2] ? ownColor : notEnoughColor;
        this.Txt_need2_2.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) + "/" + this.needPropNumArr[3];
        this.Txt_need2_2.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[3] ? ownColor : notEnoughColor;

        this.Txt_need3_1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 76) + "/" + this.needPropNumArr[4];
        this.Txt_need3_1.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 76) >= this.needPropNumArr[4] ? ownColor : notEnoughColor;
        this.Txt_need3_2.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) + "/" + this.needPropNumArr[5];
        this.Txt_need3_2.color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[5] ? ownColor : notEnoughColor;

        for (int i = 0; i < 3; i++)
        {
            // Each button starts disabled with no label and no red point; each branch below turns
            // on exactly one label.
            this.Btn_cookArr[i].isEnabled = false;
            UILabel normal = Utils.FindChildByType<UILabel>(this.Btn_cookArr[i].transform, "normal");
            UILabel disable = Utils.FindChildByType<UILabel>(this.Btn_cookArr[i].transform, "disable");
            GameObject Img_redPoint = Utils.FindChild(this.Btn_cookArr[i].transform, "Img_redPoint").gameObject;
            normal.gameObject.SetActive(false);
            disable.gameObject.SetActive(false);
            Img_redPoint.SetActive(false);

            // Once the matching tip task 12007 + i has been taken, the button stays disabled with
            // its disable label.
            if (Proxy.thanksgivingProxy.list[12007 + i].takeNum >= 1)
            {
                disable.gameObject.SetActive(true);
                continue;
            }
            // Index 0, 1 or 2 picks ingredient item 78, 82 or 83, the same mapping updateLoading
            // uses.
            int ingreId = 0;
            switch (i)
            {
                case 0:
                    {
                        ingreId = 78;
                    }
                    break;
                case 1:
                    {
                        ingreId = 82;
                    }
                    break;
                case 2:
                    {
                        ingreId = 83;
                    }
                    break;
            }

            // Owned ingredient count over the tip task's MonNum; the 1f factor forces float
            // division, and the result is capped at 1. A full bar leaves the button disabled, and
            // anything below leaves it enabled.
            float percent = Mathf.Min(1f, (1f * Model.userVo.getItemValue(ITEM_TYPE.ITEM, ingreId) / BaseData.EventTaskBaseMap[12007 + i].MonNum));
            if (percent >= 1f)
            {
                disable.gameObject.SetActive(true);
            }
            else
            {
                normal.gameObject.SetActive(true);
                this.Btn_cookArr[i].isEnabled = true;

                // The red point is lit only when both items of this cook's pair are held in the
                // needed amounts.
                switch (i)
                {
                    case 0:
                        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 77) >= this.needPropNumArr[0] && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[1])
                        {
                            Img_redPoint.SetActive(true);
                        }
                        break;
                    case 1:
                        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 75) >= this.needPropNumArr[2] && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[3])
                        {
                            Img_redPoint.SetActive(true);
                        }
                        break;
                    case 2:
                        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 76) >= this.needPropNumArr[4] && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 74) >= this.needPropNumArr[5])
                        {
                            Img_redPoint.SetActive(true);
                        }
                        break;
                }
            }
        }
    }

    public void updateLoading(int index = -1)
    {
        // -1 means every slot. Any other value must be 0, 1 or 2 and refreshes just that slot,
        // which is how the proxy updates a single task after a take reply.
        if (index == -1)
        {
            for (int i = 0; i < 3; i++)
            {
                this.updateLoading(i);
            }
        }
        else
        {
            UILabel normal = Utils.FindChildByType<UILabel>(this.Btn_takeChargeArr[index].transform, "normal");
            UILabel disable = Utils.FindChildByType<UILabel>(this.Btn_takeChargeArr[index].transform, "disable");
            normal.gameObject.SetActive(false);
            disable.gameObject.SetActive(false);

            // A taken tip task shows a full bar and the collected text and disables the button,
            // whatever the ingredient count.
            if (Proxy.thanksgivingProxy.list[12007 + index].takeNum >= 1)
            {
                this.Img_loadingArr[index].fillAmount = 1f;
                this.Txt_loadingArr[index].text = "100.0%";
                this.Btn_takeChargeArr[index].isEnabled = false;
                disable.gameObject.SetActive(true);
                disable.text = "已收取";
                return;
            }

            int ingreId = 0;
            switch (index)
            {
                case 0:
                    {
                        ingreId = 78;
                    }
                    break;
                case 1:
                    {
                        ingreId = 82;
                    }
                    break;
                case 2:
                    {
                        ingreId = 83;
                    }
                    break;
            }
            // E.g. 3 owned of MonNum 8 gives 0.375, a bar 37.5% full and the text "37.5%". 12 of 8
            // is capped at 1 and shows "100.0%".
            float percent = Mathf.Min(1f, (1f * Model.userVo.getItemValue(ITEM_TYPE.ITEM, ingreId) / BaseData.EventTaskBaseMap[12007 + index].MonNum));
            this.Img_loadingArr[index].fillAmount = percent;
            this.Txt_loadingArr[index].text = string.Format("{0:0.0}%", percent * 100f);
            // Only a full bar enables collecting; otherwise the disable label shows the collect
            // text.
            if (percent >= 1f)
            {
                this.Btn_takeChargeArr[index].isEnabled = true;
                normal.gameObject.SetActive(true);
            }
            else
            {
                this.Btn_takeChargeArr[index].isEnabled = false;
                disable.gameObject.SetActive(true);
                disable.text = "收小费";
            }
        }
    }

    public void updateExchangeBtnRedpoint()
    {
        GameObject Img_redPoint = Utils.FindChild(this.Btn_exchange.transform, "Img_redPoint").gameObject;
        Img_redPoint.SetActive(false);
        // Same rule the exchange panel uses to enable its buttons: at least one each of items 79,
        // 80 and 81. Whether the rewards are already owned is not checked here.
        if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 79, 1, false) && Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 80, 1, false) && Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 81, 1, false))
        {
            Img_redPoint.SetActive(true);
        }
    }

    void OnEnable()
    {
        // Paired with OnDisable, which passes the same method to removeEventListener, so ticks are
        // handled only while the view is enabled.
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming));
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming));
    }

    private void onTiming(GameEventArgs e)
    {
        // At zero, the countdown restarts from the same formula show uses and fresh event data is
        // requested. The proxy's reply handler then refills the task list and calls its show.
        // Otherwise each Timing event takes one second off.
        if (this.taskUpdateLastTime <= 0)
        {
            DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();
            this.taskUpdateLastTime = BaseData.EventTaskBaseMap[12001].ResetParam * 60 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second) % (BaseData.EventTaskBaseMap[12001].ResetParam * 60);
            new EventDataInfoRqst(FEATURE_TIME_KEY.THANKSGIVING_DAY).send();
        }
        else
        {
            this.taskUpdateLastTime -= 1;
        }
        this.Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(this.taskUpdateLastTime));
    }

    public override void hide()
    {
        // Destroys the view instead of deactivating it; Unity still calls OnDisable on destroy, so
        // the Timing listener is removed.
        Destroy(this.gameObject);
    }
}
