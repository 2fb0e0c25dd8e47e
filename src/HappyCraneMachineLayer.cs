/*
 * Extends the shared crane-machine layer with three exchange slots and its own time and task text,
 * reading all activity state from Proxy.happyCraneMachineProxy. initSelf builds each slot from the
 * gift of one task, starting at 33004, and wires its click to send a task-take request after a
 * cost check. The proxy's replies then call updateExchangeNeedNum, updateExchangeBtnStatus and
 * updateDrawNeedPropNum, and they start the base draw animation. The start button either sends a
 * draw request or stops the running animation. Closing and exchanging are refused while
 * bDrawRunning is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 欢乐机器
/// </summary>
public class HappyCraneMachineLayer : LimitActivityCraneMachine
{
    #region 兑换
    /// <summary>
    /// Shows the owned count of the exchange item against the count one exchange needs.
    /// </summary>
    UILabel Txt_exchangeNeedNum;
    /// <summary>
    /// Exchange buttons in slot order, where index i maps to task 33004 + i.
    /// </summary>
    List<UIButton> ExchangeBtnArr;
    #endregion

    protected override void initSelf()
    {
        base.initSelf();

        #region 兑换
        Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(transform, "Txt_exchangeNeedNum");

        ExchangeBtnArr = new List<UIButton>();
        

        for (int i = 0; i < 3; i++)
        {
            UISprite img_hero = Utils.FindChildByType<UISprite>(transform, "Img_hero" + (i + 1));
            // GiftId is parsed through float and cast to int, so "12.0" becomes 12. Only the first
            // gift item sets the icon and chooses the hero or skin badge.
            List<CommonItem> list = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[33004 + i].GiftId));
            if (list.Count > 0)
            {
                img_hero.spriteName = Proxy.userProxy.getItemIcon(list[0]);

                UISprite Img_exchangeHeroSign = Utils.FindChildByType<UISprite>(img_hero.transform, "Img_exchangeHeroSign");
                if (list[0].ItemType == ITEM_TYPE.HERO)
                {
                    Img_exchangeHeroSign.spriteName = "Img_heroSign_Common";
                }
                else
                {
                    Img_exchangeHeroSign.spriteName = "Img_SkinSign_Common";
                }
            }

            // This is copied on each pass because the click lambda would otherwise capture the
            // shared loop variable and read 3 after the loop ends.
            int taskId = 33004 + i;
            UIButton btn = Utils.FindChildByType<UIButton>(img_hero.transform, "Btn_exchange");
            UIEventListener.Get(btn.gameObject).onClick = (GameObject go) =>
            {
                if (bDrawRunning)
                {
                    return;
                }
                // costItemEnough must pass before the task-take request is sent, and the proxy's
                // onEventTaskTake then refreshes these buttons.
                if (!Proxy.userProxy.costItemEnough(Proxy.happyCraneMachineProxy.ExchangeNeedItem.ItemType, Proxy.happyCraneMachineProxy.ExchangeNeedItem.ItemId, Proxy.happyCraneMachineProxy.ExchangeNeedItem.ItemNum, true))
                {
                    return;
                }
                EventTaskTakeRqst aMsg = new EventTaskTakeRqst(Proxy.happyCraneMachineProxy.FeatureTimeKey, taskId, 0);
                aMsg.send();
            };
            ExchangeBtnArr.Add(btn);
        }

        updateExchangeNeedNum();
        updateExchangeBtnStatus();
        #endregion
    }

    protected override void updateTime()
    {
        if (Txt_time)
        {
            CommonFeatureTime aVo = Model.featureVo.getCommonFeatureTime(Proxy.happyCraneMachineProxy.FeatureTimeKey);
            DateTime beginTime = Proxy.timeProxy.getDateTime(aVo.beginTime);
            DateTime endTime = Proxy.timeProxy.getDateTime(aVo.endTime);
            Txt_time.text = string.Format("活动时间：{0}.{1:00}-{2}.{3:00}", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
        }
    }
    public override void updateTask()
    {
        // Shows completed rounds over the limit. conNum is integer-divided by the task's ConNum,
        // so progress 7 with ConNum 3 shows 2.
        for (int i = 0; i < Txt_taskArr.Count; i++)
        {
            Txt_taskArr[i].text = string.Format("{0}/{1}",
                Proxy.happyCraneMachineProxy.list[Proxy.happyCraneMachineProxy.EventTaskFromId + i].conNum / BaseData.EventTaskBaseMap[Proxy.happyCraneMachineProxy.EventTaskFromId + i].ConNum,
                BaseData.EventTaskBaseMap[Proxy.happyCraneMachineProxy.EventTaskFromId + i].Limit);
        }
    }

    protected override void handlerHideEvent(GameObject obj)
    {
        // Closing is refused during a draw, so the proxy is hidden only after the animation has
        // stopped.
        if (bDrawRunning)
        {
            return;
        }

        Proxy.happyCraneMachineProxy.hide();

        base.handlerHideEvent(obj);
    }

    protected override void handlerStartEvent(GameObject obj)
    {
        // A visible start label marks the idle state; otherwise the same button stops the running
        // draw.
        if (Txt_start.gameObject.activeInHierarchy)
        {
            if (bDrawRunning)
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true))
            {
                return;
            }

            Btn_start.isEnabled = false;

            Txt_start.gameObject.SetActive(false);
            Txt_end.gameObject.SetActive(true);

            // Any earlier animation coroutine is stopped before the request is sent. The proxy's
            // draw reply then plays the result through randRewardPropCell.
            StopAllCoroutines();

            EventDrawRqst aMsg = new EventDrawRqst(FeatureTimeKey, false, 0, 0);
            aMsg.send();
        }
        else
        {
            Btn_start.isEnabled = false;

            StopAllCoroutines();

            // Stops the list animation at the current position nDrawPosIndex, passing a callback
            // that refreshes the exchange count.
            StartCoroutine(onBtnShowList(nDrawPosIndex, () =>
            {
                this.updateExchangeNeedNum();
            }));
        }
    }

    public void updateExchangeNeedNum()
    {
        Txt_exchangeNeedNum.text = string.Format("{0}/{1}个可兑换", Model.userVo.getItemValue(Proxy.happyCraneMachineProxy.ExchangeNeedItem), Proxy.happyCraneMachineProxy.ExchangeNeedItem.ItemNum);
    }
    public void updateExchangeBtnStatus()
    {
        for (int i = 0; i < ExchangeBtnArr.Count; i++)
        {
            // Each call first resets the button to enabled with its default label, so a state from
            // an earlier call does not carry over.
            ExchangeBtnArr[i].isEnabled = true;

            UILabel label = Utils.FindChildByType<UILabel>(ExchangeBtnArr[i].transform, "Label");
            if (label)
            {
                label.text = "兑换";
            }            

            // The button is disabled once claims reach the task limit. Otherwise it is disabled
            // when the reward skin is already owned, with a hero reward first mapped to its base
            // skin.
            if (Proxy.happyCraneMachineProxy.list[33004 + i].takeNum >= BaseData.EventTaskBaseMap[33004 + i].Limit)
            {
                ExchangeBtnArr[i].isEnabled = false;
                label.text = "已兑换";
            }
            else
            {           
                List<CommonItem> list = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[33004 + i].GiftId));
                if (list.Count > 0)
                {
                    int skinId = list[0].ItemId;
                    if (list[0].ItemType == ITEM_TYPE.HERO)
                    {
                        skinId = Model.userVo.getBaseSkinId(list[0].ItemId);
                    }
                    if (Model.userVo.isSkinBuy(skinId))
                    {
                        ExchangeBtnArr[i].isEnabled = false;

                        label.text = "已拥有";
                    }
                }
            }
        }
    }
    public override void updateDrawNeedPropNum()
    {
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = Model.userVo.getItemValue(DrawNeedItem) + "/" + DrawNeedItem.ItemNum;
        }
    }

    public HappyCraneMachineLayer() : base()
    {
    }
    public override void show()
    {
        base.show();

        // The activity type id comes from the proxy, and the second argument is 0 for this
        // activity.
        init(Proxy.happyCraneMachineProxy.EventTypeId, 0);
        updateTask();
    }
}
