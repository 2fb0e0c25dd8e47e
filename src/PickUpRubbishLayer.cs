/*
 * Main view of the rubbish-pickup event. Awake binds the widgets and wires the buttons: the plus
 * buttons open exchange tips for items 62–65, the fifth button sends a draw request, and the make
 * button sends a take request for task 8004. show() fills the time range, task progress, item
 * counts and the progress bar from PickUpRubbishProxy, and then starts the horn panel. The proxy
 * calls updateExchangeTxt and updateExpScore again when replies change items or the special value.
 */
using System;
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class PickUpRubbishLayer : UIBaseView
{
    public GameObject btnClose;
    public GameObject Btn_exchangeAdd1;
    public GameObject Btn_exchangeAdd2;
    public GameObject Btn_exchangeAdd3;
    public GameObject Btn_exchangeAdd4;
    public GameObject Btn_exchangeAdd5;
    public GameObject Img_makeRubbishRed;
    public GameObject Img_exchange5Red;
    public GameObject Btn_makeRubbish;
    public GameObject Img_redNotic;
    public UILabel Txt_time;// 时间

    /// <summary>
    /// Maps item id 62–66 to its count label, so updateExchangeTxt can be driven by id alone.
    /// </summary>
    public Dictionary<int, UILabel> exchangeTxtMap = new Dictionary<int, UILabel>();
    public UILabel Txt_exchange1;
    public UILabel Txt_exchange2;
    public UILabel Txt_exchange3;
    public UILabel Txt_exchange4;
    public UILabel Txt_exchange5;
    public UILabel Txt_loginNum;
    public UILabel Txt_battleNum;
    public UILabel Txt_matchNum;
    public UILabel Txt_getTargetNum; //获得的目标数值
    public UISprite Img_notic; //小广播
    public PickUpRubbishHornPanel pickUpRubbishHornPanel;
    public TweenLoopFill Img_exp;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "pickUpRubbishHornPanel" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "Txt_exchange1", "Txt_exchange2", "Txt_exchange3", "Txt_exchange4", "Txt_time",
    "Txt_loginNum", "Txt_battleNum", "Txt_matchNum", "Img_exp", "Txt_getTargetNum", "Btn_makeRubbish", "Img_notic",
            "Img_redNotic" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "Txt_exchange5" }, "GB_exchange5");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd1" }, "Txt_exchange1");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd2" }, "Txt_exchange2");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd3" }, "Txt_exchange3");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd4" }, "Txt_exchange4");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd5" }, "GB_exchange5");
        Utils.setUiItemWithSameName(this, new string[] { "Img_makeRubbishRed" }, "Btn_makeRubbish");
        Utils.setUiItemWithSameName(this, new string[] { "Img_exchange5Red" }, "GB_exchange5/Btn_exchangeAdd5");

        UIEventListener.Get(btnClose).onClick = delegate (GameObject go)
        {
            Proxy.pickUpRubbishProxy.hide();
        };
        exchangeTxtMap[62] = Txt_exchange1;
        exchangeTxtMap[63] = Txt_exchange2;
        exchangeTxtMap[64] = Txt_exchange3;
        exchangeTxtMap[65] = Txt_exchange4;
        exchangeTxtMap[66] = Txt_exchange5;
        UIEventListener.Get(Btn_exchangeAdd1).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(62);
        };
        UIEventListener.Get(Btn_exchangeAdd2).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(63);
        };
        UIEventListener.Get(Btn_exchangeAdd3).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(64);
        };
        UIEventListener.Get(Btn_exchangeAdd4).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(65);
        };
        UIEventListener.Get(Btn_exchangeAdd5).onClick = delegate (GameObject go)
        {
            // If skin 199 is already owned, the fifth exchange is refused with a tip before any
            // item check.
            if (Model.userVo.isSkinBuy(199))
            {
                Proxy.textTipProxy.addText("已领取!");
                return;
            }

            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 66,
                    Proxy.pickUpRubbishProxy.exchageNeedNumMap[66], true))
            {
                return;
            }
            new EventDrawRqst(FEATURE_TIME_KEY.CHECK_GARBAGE, false).send();
        };
        UIEventListener.Get(Btn_makeRubbish).onClick = delegate (GameObject go)
        {
            // Checks items 62, 63, 64 and 65 in that order and stops at the first one below its
            // required amount. The request for task 8004 is sent only when all four pass.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 62, Proxy.pickUpRubbishProxy.exchageNeedNumMap[62], true))
            {
                return;
            }

            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 63, Proxy.pickUpRubbishProxy.exchageNeedNumMap[63], true))
            {
                return;
            }

            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 64, Proxy.pickUpRubbishProxy.exchageNeedNumMap[64], true))
            {
                return;
            }

            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 65, Proxy.pickUpRubbishProxy.exchageNeedNumMap[65], true))
            {
                return;
            }
            new EventTaskTakeRqst(FEATURE_TIME_KEY.CHECK_GARBAGE, 8004).send();
        };
    }

    public override void show()
    {
        base.show();
        CommonFeatureTime ift = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.CHECK_GARBAGE);
        // Both ends of the feature window are converted and printed as year.month.day, with month
        // and day padded to two digits.
        DateTime dt = Proxy.timeProxy.getDateTime(ift.beginTime);
        DateTime dt2 = Proxy.timeProxy.getDateTime(ift.endTime);
        Txt_time.text = String.Format("活动时间:{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", dt.Year, dt.Month, dt.Day, dt2.Year, dt2.Month, dt2.Day);
        
        // These lookups need list to hold tasks 8001–8003. The proxy's onEventDataInfo fills them,
        // with zeroed placeholders for any missing task, before it calls show().
        Txt_loginNum.text = string.Format("{0}/{1}", Proxy.pickUpRubbishProxy.list[8001].conNum, BaseData.EventTaskBaseMap[8001].Limit);
        Txt_battleNum.text = string.Format("{0}/{1}", Proxy.pickUpRubbishProxy.list[8002].conNum, BaseData.EventTaskBaseMap[8002].Limit);
        Txt_matchNum.text = string.Format("{0}/{1}", Proxy.pickUpRubbishProxy.list[8003].conNum, BaseData.EventTaskBaseMap[8003].Limit);

        updateExchangeTxt();
        updateExpScore();
        pickUpRubbishHornPanel.show();
    }

    /// <summary>
    /// An id of 0 refreshes every item 62 to 66 by recursion. Any other id must be a key of
    /// exchangeTxtMap, or the lookup throws.
    /// </summary>
    public void updateExchangeTxt(int id = 0)
    {
        if (id == 0)
        {
            for (int i = 62; i <= 66; i++)
            {
                updateExchangeTxt(i);
            }
        }
        else
        {
            // This uses Unity's object truth test, so a label that is missing or destroyed is
            // skipped.
            if (exchangeTxtMap[id])
            {
                exchangeTxtMap[id].text = string.Format("{0}/{1}", Model.userVo.getItemValue(ITEM_TYPE.ITEM, id), Proxy.pickUpRubbishProxy.exchageNeedNumMap[id]);
                // The count turns red when it is below the requirement and green otherwise, for
                // example 3/5 in red and 5/5 in green.
                exchangeTxtMap[id].color = Model.userVo.getItemValue(ITEM_TYPE.ITEM, id) < Proxy.pickUpRubbishProxy.exchageNeedNumMap[id] ? Utils.hexToColor("ff2433") : Utils.hexToColor("8dff24");

                // A change to any of items 62–65 recomputes one shared state. The make button's
                // red dot is on only when all four meet their needs, and Img_redNotic is shown in
                // the opposite case.
                if (id >= 62 && id < 66)
                {
                    Img_makeRubbishRed.SetActive(false);
                    Img_redNotic.SetActive(true);
                    if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 62) >= Proxy.pickUpRubbishProxy.exchageNeedNumMap[62]
                        && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 63) >= Proxy.pickUpRubbishProxy.exchageNeedNumMap[63]
                        && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 64) >= Proxy.pickUpRubbishProxy.exchageNeedNumMap[64]
                        && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 65) >= Proxy.pickUpRubbishProxy.exchageNeedNumMap[65])
                    {
                        Img_makeRubbishRed.SetActive(true);
                        Img_redNotic.SetActive(false);
                    }
                }

                bool b1 = false;
                if (id == 66)
                {
                    b1 = Model.userVo.isSkinBuy(199);
                    Img_exchange5Red.SetActive(false);
                    // The fifth red dot shows only while skin 199 is not owned and item 66 is at
                    // or above its requirement.
                    if (!b1 && Model.userVo.getItemValue(ITEM_TYPE.ITEM, 66) >= Proxy.pickUpRubbishProxy.exchageNeedNumMap[66])
                    {
                        Img_exchange5Red.SetActive(true);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Shows progress as specalValue/totalValue floored to one decimal. For example, 37/120 gives
    /// 308.33, floored to 308 and divided by 10, which prints "30.8%". With bShowEffect, the label
    /// starts from the value before addNum and steps up in ten coroutine updates 0.05 s apart.
    /// </summary>
    public void updateExpScore(bool bShowEffect = false, int addNum = 0)
    {
        if (bShowEffect)
        {
            Img_exp.isTween = true;
            Img_exp.duration = 0.5f;
            int num = Proxy.pickUpRubbishProxy.specalValue - addNum;
            Txt_getTargetNum.text = Math.Floor((num * 1.0 / Proxy.pickUpRubbishProxy.totalValue) * 1000) / 10 + "%";
            // Integer division splits the gain into tenths. For addNum 25, tinyNum is 2, so the
            // ten steps add 20 in total.
            int tinyNum = addNum / 10;
            for (int i = 0; i < 10; i++)
            {
                num += tinyNum;
                string numStr = Math.Floor((num * 1.0 / Proxy.pickUpRubbishProxy.totalValue) * 1000) / 10 + "%";
                // numStr is declared inside the loop, so each delayed lambda captures its own text
                // rather than the final one.
                StartCoroutine(Utils.callFuncAfterDelayTime(i * 0.05f,
                    () => { Txt_getTargetNum.text = numStr; }));
            }
            
            // Reaching the total forces "100%" at 0.5 s, after the last step at 0.45 s.
            if (Proxy.pickUpRubbishProxy.specalValue == Proxy.pickUpRubbishProxy.totalValue)
            {
                StartCoroutine(Utils.callFuncAfterDelayTime(0.5f,
                    () => { Txt_getTargetNum.text = "100%"; }));
            }
        }
        else
        {
            Txt_getTargetNum.text = Math.Floor((Proxy.pickUpRubbishProxy.specalValue * 1.0 / Proxy.pickUpRubbishProxy.totalValue) * 1000) / 10 + "%";
        }
        
        if (Proxy.pickUpRubbishProxy.specalValue == Proxy.pickUpRubbishProxy.totalValue)
        {
            Img_notic.spriteName = "Txt_hadGetNotic_pickUpRubbish";
        }
        else
        {
            Img_notic.spriteName = "Txt_getNotic_pickUpRubbish";
        }


        // The float cast keeps the fill ratio from becoming integer division, which would give 0
        // for any value below the total.
        Img_exp.setEndValue((float)Proxy.pickUpRubbishProxy.specalValue / Proxy.pickUpRubbishProxy.totalValue, true);
    }

    public override void hide()
    {
        // The view is destroyed rather than deactivated, so the proxy's view null checks become
        // true afterwards.
        Destroy(gameObject);
    }
}
