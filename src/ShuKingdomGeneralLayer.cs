/*
 * Builds and refreshes the activity screen, where draws paid with item 105 play an arrow animation
 * against a cloak whose remaining value shows as a bar and a number. init finds every widget and
 * wires the buttons once, and show fills in the time range, task progress, item count and bar from
 * the proxy's current state. After a draw, the proxy calls playArrowAni and then, 0.3 seconds
 * later, showAdd. showAdd logs a line, tweens the number down and, when the tween finishes,
 * redraws the bar and opens a reward tip. The arrow tween's finish hook calls clothStatus, which
 * hides the cloak once specalValue has reached totalValue.
 */
using System;
using UnityEngine;
using protocol;

public class ShuKingdomGeneralLayer : UIBaseView
{
    /// <summary>
    /// Guards init so widget lookups and click handlers are set up only once, however many times
    /// show runs.
    /// </summary>
    private bool isInit = false;
    public LimitActivityCommonNoticBarPanel shukingdomGeneralHornPanel;
    private UILabel Txt_time;
    private UILabel Txt_task1;
    private UILabel Txt_task2;
    private UILabel Txt_task3;
    private UILabel Txt_propNum;
    private DataDynamic addGrid;
    private UISprite Img_bloodbar;
    private UILabel Txt_blood;
    private TweenPosition imgArrowTweenPosition;
    private UISprite Img_cloth;
    /// <summary>
    /// The threshold that showAdd compares each gain against, read in init from the first pair of
    /// the type-21 event's SpecialChances.
    /// </summary>
    private int addShowBaseValue;

    public ShuKingdomGeneralLayer()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        //飘窗
        shukingdomGeneralHornPanel = Utils.FindChild(transform, "shukingdomGeneralHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        //活动时间
        Txt_time = Utils.FindChildByType<UILabel>(transform, "Txt_time");
        //任务次数
        UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc1");
        // Task descriptions come from static base data, so they are set once here; the progress
        // labels change over time and are filled in show.
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[21001].dsc;
        UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc2");
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[21002].dsc;
        UILabel Txt_taskDesc3 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc3");
        Txt_taskDesc3.text = BaseData.EventTaskBaseMap[21003].dsc;
        Txt_task1 = Utils.FindChildByType<UILabel>(transform, "Txt_task1");
        Txt_task2 = Utils.FindChildByType<UILabel>(transform, "Txt_task2");
        Txt_task3 = Utils.FindChildByType<UILabel>(transform, "Txt_task3");

        //道具
        Txt_propNum = Utils.FindChildByType<UILabel>(transform, "Txt_propNum");
        UIButton Btn_addPropNum = Utils.FindChildByType<UIButton>(transform, "Btn_addPropNum");
        // Opens the exchange tip for item 105, the same item both draw buttons spend.
        UIEventListener.Get(Btn_addPropNum.gameObject).onClick = delegate(GameObject go)
        {
            Proxy.exchangeTipProxy.show(105);
        };
        //抽奖
        UIButton Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
        UIEventListener.Get(Btn_draw.gameObject).onClick = delegate (GameObject go)
        {
            // A single draw needs at least one item 105, and the ten-draw below needs ten; when
            // the check fails, no request is sent.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 105, 1, true))
            {
                return;
            }
            EventDrawRqst rqst = new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43, false, 0, 0);
            rqst.send();
        };
        UIButton Btn_draw10 = Utils.FindChildByType<UIButton>(transform, "Btn_draw10");
        UIEventListener.Get(Btn_draw10.gameObject).onClick = delegate (GameObject go)
        {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 105, 10, true))
            {
                return;
            }
            // The ten-draw sends the same request with its multi flag set to true; the proxy reads
            // that flag back to choose the slow reward tip and set isMulite.
            EventDrawRqst rqst = new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43, true, 0, 0);
            rqst.send();
        };

        //增加滚动条
        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));
        //血条
        Img_bloodbar = Utils.FindChildByType<UISprite>(transform, "Img_bloodbar");
        Txt_blood = Utils.FindChildByType<UILabel>(transform, "Txt_blood");

        //物品
        for (int i = 0; i < 6; i++)
        {
            // Slots rewardItem1 to rewardItem6 show drop entries 162 to 167 at their minimum
            // count; slot 1 reads entry 162, the same entry whose SpecialParam the proxy uses as
            // totalValue.
            RewardItem temp = Utils.FindChild(transform, "rewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            temp.updateData(new RewardItemVo(BaseData.DropBaseMap[162 + i].ItemType, BaseData.DropBaseMap[162 + i].ItemId, BaseData.DropBaseMap[162 + i].ItemNumMin));
        }

        //关闭按钮
        UIButton Btn_close = Utils.FindChildByType<UIButton>(transform, "Btn_close");
        UIEventListener.Get(Btn_close.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.shuKingdomGeneralProxy.hide();
            // Closing hides the view through the proxy, then destroys this panel's GameObject.
            Destroy(gameObject);
        };

        //概率
        UIButton Btn_propility = Utils.FindChildByType<UIButton>(transform, "Btn_propility");
        UIEventListener.Get(Btn_propility.gameObject).onClick = delegate
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.shuKingdomGeneralProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        // For a SpecialChances of "1,20;2,40", splitting on ';' gives "1,20" and splitting on ','
        // gives "20", so the threshold is 20; a first segment without a comma or a number would
        // throw here during init.
        addShowBaseValue = int.Parse(BaseData.EventTypeBaseMap[21].SpecialChances.Split(';')[0].Split(',')[1]);

        //射箭动画
        imgArrowTweenPosition = Utils.FindChildByType<TweenPosition>(transform, "Img_arrow");
        imgArrowTweenPosition.gameObject.SetActive(false);
        // When the arrow finishes it hides itself and re-evaluates the cloak, so the cloak
        // disappears only after the shot that brings it down has landed, not when the draw reply
        // arrives.
        EventDelegate.Add(imgArrowTweenPosition.onFinished, delegate ()
        {
            imgArrowTweenPosition.gameObject.SetActive(false);
            clothStatus();
        });
        Img_cloth = Utils.FindChildByType<UISprite>(transform, "Img_cloth");
    }

    public override void show()
    {
        init();
        base.show();

        CommonFeatureTime featureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43);
        DateTime beginTime = Proxy.timeProxy.getDateTime(featureTime.beginTime);
        DateTime endTime = Proxy.timeProxy.getDateTime(featureTime.endTime);
        Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year,
            beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);

        // Shows completions as progress divided by the per-completion amount, over the limit:
        // conNum 6, ConNum 3 and Limit 5 read "2/5". The proxy stores all three task ids before
        // showing, so these lookups find an entry.
        Txt_task1.text = Proxy.shuKingdomGeneralProxy.list[21001].conNum / BaseData.EventTaskBaseMap[21001].ConNum + "/" + BaseData.EventTaskBaseMap[21001].Limit;
        Txt_task2.text = Proxy.shuKingdomGeneralProxy.list[21002].conNum / BaseData.EventTaskBaseMap[21002].ConNum + "/" + BaseData.EventTaskBaseMap[21002].Limit;
        Txt_task3.text = Proxy.shuKingdomGeneralProxy.list[21003].conNum / BaseData.EventTaskBaseMap[21003].ConNum + "/" + BaseData.EventTaskBaseMap[21003].Limit;

        shukingdomGeneralHornPanel.show(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43);
        shukingdomGeneralHornPanel.ScollNeedTime = 8;
        updatePropNum();
        updateBloodBar();

        clothStatus();
    }

    public void updatePropNum()
    {
        Txt_propNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 105).ToString();
    }

    /// <summary>
    /// A big crit takes priority over the value checks; otherwise a gain below the threshold gets
    /// the miss text, an equal gain the first hit text, and a larger gain the second. With a
    /// threshold of 20, a gain of 15 gives the miss text, 20 the first hit text and 30 the second.
    /// </summary>
    public void showAdd(int addValue, bool isBigCirte)
    {
        string des = string.Empty;
        if (isBigCirte)
        {
            des = string.Format("射中挂披风的细线，披风直接掉下来了-{0}", addValue);
        }
        else if (addValue < addShowBaseValue)
        {
            des = "擦肩而过，射偏了";
        }
        else if (addValue == addShowBaseValue)
        {
            des = string.Format("射中树枝，树枝晃了，没有掉下来-{0}", addValue);
        }
        else if (addValue > addShowBaseValue)
        {
            des = string.Format("射中树枝，树枝摇摇欲坠，看起来要掉下来了-{0}", addValue);
        }
        addGrid.addData(new LimitActivityCommonAddItemVo(des, false));
        TweenNumber tweenNumber = Txt_blood.GetComponent<TweenNumber>();
        tweenNumber.enabled = true;
        tweenNumber.isTween = true;
        // Counts from the value before this hit down to the value now: with totalValue 100,
        // specalValue 40 and addValue 10, it runs from 70 to 60.
        tweenNumber.setValue(Proxy.shuKingdomGeneralProxy.totalValue - Proxy.shuKingdomGeneralProxy.specalValue + addValue);
        tweenNumber.setEndValue(Proxy.shuKingdomGeneralProxy.totalValue - Proxy.shuKingdomGeneralProxy.specalValue);
        // The reward tip opens only after the count lands, and isMulite, set by the proxy for this
        // same draw, picks the slow tip used for ten-draws.
        tweenNumber.onFinish = delegate ()
        {
            updateBloodBar();

            if (Proxy.shuKingdomGeneralProxy.isMulite)
            {
                Proxy.slowRewardTipProxy.show();
            }
            else
            {
                Proxy.rewardTipProxy.show();
            }
        };
    }

    public void updateBloodBar()
    {
        // The fill is the fraction still remaining: totalValue 100 and specalValue 30 give 0.7.
        float v = (Proxy.shuKingdomGeneralProxy.totalValue - Proxy.shuKingdomGeneralProxy.specalValue) * 1.0f / Proxy.shuKingdomGeneralProxy.totalValue;
        Img_bloodbar.fillAmount = v;

        TweenNumber tweenNumber = Txt_blood.GetComponent<TweenNumber>();
        // Switches off the number tween that showAdd enabled, then writes the exact remaining
        // value.
        tweenNumber.enabled = false;
        Txt_blood.text = (Proxy.shuKingdomGeneralProxy.totalValue - Proxy.shuKingdomGeneralProxy.specalValue).ToString();
        // Once nothing remains, the number is replaced by a fixed message.
        if(Proxy.shuKingdomGeneralProxy.totalValue == Proxy.shuKingdomGeneralProxy.specalValue)
        {
            Txt_blood.text = "披风已被射下来";
        }
    }

    public void playArrowAni()
    {
        // Resetting first lets the same tween replay from its start on every draw.
        imgArrowTweenPosition.ResetToBeginning();
        imgArrowTweenPosition.gameObject.SetActive(true);
        imgArrowTweenPosition.PlayForward();
    }

    public void clothStatus()
    {
        // The cloak is hidden first and shown again only while some value remains; when
        // specalValue equals totalValue, it stays hidden.
        Img_cloth.gameObject.SetActive(false);
        if(Proxy.shuKingdomGeneralProxy.specalValue < Proxy.shuKingdomGeneralProxy.totalValue)
        {
            Img_cloth.gameObject.SetActive(true);
        }
    }
}
