/*
 * Extends the shared turntable layer with four exchange slots, a held-item counter, and daily task
 * rows. The data for all of these comes from CandyFightProxy. show picks the task ids to display,
 * and initSelf builds the exchange slots from the gift lists of four consecutive exchange tasks.
 * The update methods redraw parts of the screen when the proxy reports new data. The draw hooks
 * disable the exchange buttons while the turntable runs and re-enable them afterward.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class CandyFightLayer : LimitActivityTurnTableLayer
{

    //上面的热度分数
    UILabel Txt_scoreNum;
    //兑换按钮
    List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    //已经拥有的标签
    List<UILabel> Txt_hadOwnArr = new List<UILabel>();

    List<CommonItem> exchangeItemArr = new List<CommonItem>();

    /// <summary>
    /// Ids of the proxy's tasks whose ShowType is 1. The index in this list is also the index into
    /// the task label arrays.
    /// </summary>
    List<int> _everydayTaskIdArr = new List<int>();

    public override void show()
    {
        // Cleared before refilling, so repeated opens do not append the same ids again.
        _everydayTaskIdArr.Clear();
        for (int i = Proxy.candyFightProxy.EventTaskFromId; i <= Proxy.candyFightProxy.EventTaskToId; i++)
        {
            if(BaseData.EventTaskBaseMap[i].ShowType == 1)
            {
                _everydayTaskIdArr.Add(BaseData.EventTaskBaseMap[i].Id);
            }
        }
        init(Proxy.candyFightProxy.EventTypeId, 0);
        base.show();
    }

    protected override void initSelf()
    {
        base.initSelf();

        Txt_scoreNum = Utils.FindChildByType<UILabel>(transform, "Txt_scoreNum");
        // Collects the gift items of four consecutive exchange tasks into one flat list. The slot
        // loop below reads entries 0 to 3 of that list. Slot i therefore matches task i only while
        // each gift yields exactly one item.
        for (int k = Proxy.candyFightProxy.ExchangeTaskFromId; k < Proxy.candyFightProxy.ExchangeTaskFromId + 4; k++)
        {
            List<CommonItem> giftItems = LimitActivityUtils.getGiftItemByGiftId(int.Parse(BaseData.EventTaskBaseMap[k].GiftId));
            for (int i = 0; i < giftItems.Count; i++)
            {
                CommonItem comItem = new CommonItem();
                comItem.ItemType = giftItems[i].ItemType;
                comItem.ItemId = giftItems[i].ItemId;
                comItem.ItemNum = giftItems[i].ItemNum;
                exchangeItemArr.Add(comItem);
            }
        }
        for (int i = 0; i < 4; i++)
        {
            // A per-iteration copy, so that each click handler uses its own slot rather than the
            // loop variable's final value.
            int index = i;
            UISprite Img_exchangeHero = Utils.FindChildByType<UISprite>(transform, "Img_exchangeHero" + (i + 1));
            UISprite Img_exchangeTip = Utils.FindChildByType<UISprite>(Img_exchangeHero.transform, "Img_exchangeTip");
            int skinId = exchangeItemArr[i].ItemId;
            // Hero rewards are shown through their base skin id. Other items are treated as skins
            // and use ItemId directly.
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
                Img_exchangeTip.spriteName = "hero";
            }
            else
            {
                Img_exchangeTip.spriteName = "skin";
            }
            Img_exchangeHero.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);
            Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(Img_exchangeHero.transform, "Txt_hadOwn"));

            UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(Img_exchangeHero.transform, "Btn_exchangeHero");
            Btn_exchangeHeroArr.Add(Btn_exchangeHero);
            UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeedNum");
            Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[Proxy.candyFightProxy.ExchangeTaskFromId + i].MonNum + "兑换";//需要的枚数
            // A skin id missing from the skin table leaves the name label empty instead of
            // throwing.
            SkinIdBaseVo skinBase = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
            Utils.FindChildByType<UILabel>(Img_exchangeHero.transform, "Txt_heroName").text = skinBase != null ? skinBase.Name : string.Empty;
            UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate (GameObject go)
            {
                // Exchanges are ignored while the turntable is drawing. Otherwise the handler
                // checks that the task's cost in MonType/MonId/MonNum is held before sending the
                // take request.
                if (bDrawRunning)
                    return;
                if (!Proxy.userProxy.costItemEnough(BaseData.EventTaskBaseMap[Proxy.candyFightProxy.ExchangeTaskFromId + index].MonType, BaseData.EventTaskBaseMap[Proxy.candyFightProxy.ExchangeTaskFromId + index].MonId, BaseData.EventTaskBaseMap[Proxy.candyFightProxy.ExchangeTaskFromId + index].MonNum, true))
                    return;
                //兑换英雄
                new EventTaskTakeRqst(FeatureTimeKey, Proxy.candyFightProxy.ExchangeTaskFromId + index, 0).send();
            };
        }

        updateHeroExchangeStatus();
        updateScoreNum();
    }
    /// <summary>
    /// 热度值
    /// </summary>
    public void updateScoreNum()
    {
        Txt_scoreNum.text = string.Format("已拥有:{0}", Model.userVo.getItemValue(Proxy.candyFightProxy.ExchangeNeedItem));
    }

    /// <summary>
    /// 更新英雄兑换状态
    /// </summary>
    public void updateHeroExchangeStatus()
    {
        // Converts every exchange item to a skin id the same way initSelf does, so that ownership
        // is checked against the same ids shown on the slots.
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
            // Both widgets are hidden first, then exactly one is shown: the owned label when the
            // skin is owned, otherwise the exchange button.
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);
            if (Model.userVo.isSkinBuy(skinIdArr[i]))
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

    protected override void updateTaskDesc()
    {
        for (int i = 0; i < _everydayTaskIdArr.Count; ++i)
        {
            // Assumes the layer has at least as many description labels as there are daily task
            // ids.
            Txt_taskDescArr[i].text = BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].dsc;
        }
    }

    public override void updateTask()
    {
        for (int i = 0; i < _everydayTaskIdArr.Count; ++i)
        {
            // Integer division turns raw progress into completed units. With conNum 250 and ConNum
            // 100 the label reads "2/" followed by the task's limit.
            Txt_taskArr[i].text = Proxy.candyFightProxy.list[_everydayTaskIdArr[i]].conNum / BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].ConNum + "/" + BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].Limit;
        }
    }
    public override void updateDrawNeedPropNum()
    {
        // Skipped when the label is absent, because Unity objects evaluate false when missing or
        // destroyed.
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
        }
    }
    protected override void callBeforeDraw()
    {
        // Disables the exchange buttons so that no exchange can be taken mid-draw. callAfterDraw
        // re-enables them.
        for (int i = 0; i < Btn_exchangeHeroArr.Count; ++i)
        {
            Btn_exchangeHeroArr[i].isEnabled = false;
        }
    }
    protected override void callAfterDraw()
    {
        for (int i = 0; i < Btn_exchangeHeroArr.Count; ++i)
        {
            Btn_exchangeHeroArr[i].isEnabled = true;
        }
    }
    protected override void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
    {
        // Runs after the base has filled the cells. Only cells that have a reward item are
        // restyled.
        base.updateTurnItemRewardItem(bFirstEnter, drawId);

        for (int cellIndex = 0; cellIndex < nDrawCellCnt; ++cellIndex)
        {
            if (cellIndex < turnItemRewardItemArr.Count)
            {
                UISprite awardBg = Utils.FindChildByType<UISprite>(turnItemRewardFrontArr[cellIndex].transform, "bg");
                GameObject Img_bigAwardTip = Utils.FindChildByType<GameObject>(awardBg.transform, "Img_bigAwardTip");
                // The normal background is set and the tip hidden first, because cells are reused
                // and may still show a previous big-award style.
                awardBg.spriteName = "Img_cellBgNormal";
                Img_bigAwardTip.SetActive(false);
                // Drops flagged IsSpecial 1 get the big-award background and tip.
                if (BaseData.DropBaseMap[turnItemDropIdArr[cellIndex]].IsSpecial == 1)
                {
                    awardBg.spriteName = "Img_cellBgBigAward";
                    Img_bigAwardTip.SetActive(true);
                }
            }
        }
    }
    protected override void handlerHideEvent(GameObject obj)
    {
        // Closing is ignored unless bCanCloseWhenDraw allows it. When allowed, the proxy and
        // reward tip are hidden before the base close runs.
        if (bCanCloseWhenDraw)
        {
            Proxy.candyFightProxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }
}
