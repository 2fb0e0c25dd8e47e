/*
 * Builds and refreshes an activity panel on top of the turntable layer. The panel has a score
 * label, a special task button that sends a take request for the proxy's special task, and four
 * exchange slots bound to the four tasks starting at the proxy's ExchangeTaskFromId. initSelf
 * finds the controls, reads costs and gift items from the task table and wires the click handlers.
 * The update methods then redraw labels from user data, and HuaiJinWoYuProxy calls them after
 * server responses. callBeforeDraw and callAfterDraw lock and unlock the buttons around a draw,
 * and both click handlers also return early while bDrawRunning is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 怀瑾握瑜
/// </summary>
public class HuaiJinWoYuLayer : LimitActivityTurnTableLayer
{
    #region 界面控件

    UILabel Txt_scoreNum;//分数

    UILabel Txt_specialTask;//特殊任务
    UIButton Btn_getDrawNum;//获取探索次数按钮
    /// <summary>
    /// Filled in initSelf in slot order, so index i belongs to task ExchangeTaskFromId + i.
    /// </summary>
    List<UIButton> Btn_exchangeHeroArr = new List<UIButton>(); //兑换英雄
    List<UILabel> Txt_hadOwnArr = new List<UILabel>();//兑换英雄进度

    /// <summary>
    /// Holds every gift item of the four exchange tasks in task order. The slot loops read only
    /// entries 0 to 3, so each slot lines up with its task only while each gift yields exactly one
    /// item.
    /// </summary>
    List<CommonItem> exchangeItemArr = new List<CommonItem>();//四个兑换英雄的物品
    #endregion
    public HuaiJinWoYuLayer()
    {
        
    }

    public override void show()
    {
        // Passes the proxy's event type id to init before base.show runs.
        init(Proxy.huaiJinWoYuProxy.EventTypeId);
        base.show();
    }

    protected override void initSelf()
    {
        base.initSelf();
        
        Txt_scoreNum = Utils.FindChildByType<UILabel>(transform, "Txt_scoreNum");

        Txt_specialTask = Utils.FindChildByType<UILabel>(transform, "Txt_specialTask");
        Btn_getDrawNum = Utils.FindChildByType<UIButton>(transform, "Btn_getDrawNum");

        UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = go =>
        {
            if (bDrawRunning)
            {
                return;
            }
            

            // Checks against the task's MonNum, the same field updateTask3 uses to enable the
            // button.
            if (!Proxy.userProxy.costItemEnough(Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemType,
                Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemId,
                BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.SpecialEventTaskId].MonNum))
            {
                return;
            }

            // The request carries FeatureTimeKey so the proxy's take handler accepts its response;
            // rewards and label refreshes happen there, not here.
            new EventTaskTakeRqst(FeatureTimeKey, Proxy.huaiJinWoYuProxy.SpecialEventTaskId).send();
        };

        List<CommonItem> tmpItemList;
        
        // Walks task ids ExchangeTaskFromId to ExchangeTaskFromId + 3, which with the proxy's
        // 38004 is 38004 to 38007. GiftId is stored as text and parsed, so a non-numeric value
        // throws here.
        for (int i = Proxy.huaiJinWoYuProxy.ExchangeTaskFromId; i < Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + 4; i++)
        {
            tmpItemList = LimitActivityUtils.getGiftItemByGiftId(int.Parse( BaseData.EventTaskBaseMap[i].GiftId));
            for (int j = 0; j < tmpItemList.Count; j++)
            {
                // Copies type, id and count into a new CommonItem rather than keeping the returned
                // object.
                CommonItem tmpCommonItem = new CommonItem();
                tmpCommonItem.ItemType = tmpItemList[j].ItemType;
                tmpCommonItem.ItemId = tmpItemList[j].ItemId;
                tmpCommonItem.ItemNum = tmpItemList[j].ItemNum;
                exchangeItemArr.Add(tmpCommonItem);
            }
        }
        
        UISprite tmpImg;
        UIButton tmpBtnExchange;
        UILabel tmpTxtHadOwn;
        UILabel tmpTxtNeedNum;
        SkinIdBaseVo tmpSkinIdBaseVo;

        for (int i = 0; i < 4; i++)
        {
            // Copy of the loop counter so each click lambda captures its own slot index; capturing
            // i directly would give every handler the value left after the loop.
            int index = i;
            tmpImg = Utils.FindChildByType<UISprite>(transform, "Img_exchangeHero" + (i + 1));
            int tmpHeroId = exchangeItemArr[i].ItemId;
            // Hero items are mapped to their base skin id, because the icon, the name and the
            // ownership check are all looked up by skin id.
            if (exchangeItemArr[i].ItemType==ITEM_TYPE.HERO)
            {
                tmpHeroId =Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            tmpImg.spriteName = Proxy.heroProxy.getSkinShowIcon(tmpHeroId);
            tmpTxtHadOwn = Utils.FindChildByType<UILabel>(tmpImg.transform, "Txt_hadOwn");
            Txt_hadOwnArr.Add(tmpTxtHadOwn);

            tmpBtnExchange = Utils.FindChildByType<UIButton>(tmpImg.transform, "Btn_exchangeHero");
            Btn_exchangeHeroArr.Add(tmpBtnExchange);

            tmpTxtNeedNum = Utils.FindChildByType<UILabel>(tmpBtnExchange.transform, "Txt_exchangeNeedNum");
            // Shows the cost count followed by the exchange word, e.g. a MonNum of 300 gives
            // "300兑换".
            tmpTxtNeedNum.text = BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + i].MonNum +"兑换";
            // A skin id missing from SkinIdBaseMap leaves the name label empty instead of
            // throwing.
            tmpSkinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(tmpHeroId)? BaseData.SkinIdBaseMap[tmpHeroId]:null;
            Utils.FindChildByType<UILabel>(tmpImg.transform, "Txt_heroName").text = tmpSkinIdBaseVo!=null?tmpSkinIdBaseVo.Name:String.Empty;
            UIEventListener.Get(tmpBtnExchange.gameObject).onClick = go =>
            {
                if (bDrawRunning)
                {
                    return;
                }

                // Reads cost type, id and count from task ExchangeTaskFromId + index, the same
                // task the request below names.
                if (!Proxy.userProxy.costItemEnough(
                    BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + index].MonType,
                    BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + index].MonId,
                    BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + index].MonNum))
                {
                    return;
                }

                new EventTaskTakeRqst(FeatureTimeKey, Proxy.huaiJinWoYuProxy.ExchangeTaskFromId + index).send();
            };
        }
        
        // Runs after both loops because these refreshes index Btn_exchangeHeroArr and
        // Txt_hadOwnArr and read Btn_getDrawNum.
        updateHeroExchangeStatus();
        updateScoreNum();
        updateTask3();
    }

    public void updateScoreNum()
    {
        // Wraps the owned count of ExchangeNeedItem in NGUI color tags; each [-] closes one color.
        Txt_scoreNum.text = string.Format("[7e3a30]已拥有:[28ff9d]{0}[-][-]", Model.userVo.getItemValue(Proxy.huaiJinWoYuProxy.ExchangeNeedItem));
    }

    public void updateHeroExchangeStatus()
    {
        // Converts every collected item to a skin id, with hero items mapped to their base skin;
        // only the first four are checked below.
        List<int> liExchange = new List<int>();
        for (int i = 0; i < exchangeItemArr.Count; i++)
        {
            int tmpHeroId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                tmpHeroId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            liExchange.Add(tmpHeroId);
        }
        for (int i = 0; i < 4; i++)
        {
            // Both controls are hidden first so each slot ends with one visible: the owned label
            // if the skin is bought, otherwise the exchange button.
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);

            if (Model.userVo.isSkinBuy(liExchange[i]))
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

    public void updateTask3()
    {
        // Shows owned over needed, e.g. 2 owned against a MonNum of 5 gives 2/5.
        Txt_specialTask.text = Model.userVo.getItemValue(Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemType,Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemId) + "/" +
                           BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.SpecialEventTaskId].MonNum;

        GameObject tmpTxt1 = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
        GameObject tmpTxt2 = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;

        tmpTxt1.SetActive(false);
        tmpTxt2.SetActive(false);

        // With 5 owned and 5 needed the test passes, so the button is enabled and Txt_normal
        // shown; with 4 the button is disabled and Txt_disable shown.
        if (Model.userVo.getItemValue(Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemType,
                    Proxy.huaiJinWoYuProxy.SpecialEventTaskExchangeNeedItem.ItemId) >=
            BaseData.EventTaskBaseMap[Proxy.huaiJinWoYuProxy.SpecialEventTaskId].MonNum)
        {
            Btn_getDrawNum.isEnabled = true;
            tmpTxt1.SetActive(true);
        }
        else
        {
            Btn_getDrawNum.isEnabled = false;
            tmpTxt2.SetActive(true);
        }
    }

    public override void updateTask()
    {
        for (int i = 0; i < 2; i++)
        {
            // Only the first two tasks from EventTaskFromId are shown. conNum is divided by the
            // table's ConNum in integer math, so a progress of 7 against a ConNum of 3 shows 2,
            // then a slash and Limit.
            Txt_taskArr[i].text = Proxy.huaiJinWoYuProxy.list[EventTaskFromId+i].conNum / BaseData.EventTaskBaseMap[EventTaskFromId+i].ConNum + "/" +
                       BaseData.EventTaskBaseMap[EventTaskFromId+i].Limit;;
        }
    }
    
    public override void updateDrawNeedPropNum()
    {
        // Uses Unity's object truth test, so a missing or destroyed label is skipped.
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem),DrawNeedItem.ItemNum);
        }
    }
    
    protected override void callBeforeDraw()
    {
        // Disables rather than hides the buttons, leaving the owned or exchange visibility set by
        // updateHeroExchangeStatus as it was.
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++)
        {
            Btn_exchangeHeroArr[i].isEnabled = false;
        }

        Btn_getDrawNum.isEnabled = false;
    }

    protected override void callAfterDraw()
    {
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++)
        {
            Btn_exchangeHeroArr[i].isEnabled = true;
        }

        // Btn_getDrawNum is not re-enabled directly; updateTask3 decides from the current item
        // count.
        updateTask3();
    }

    protected override void handlerHideEvent(GameObject obj)
    {
        // While bCanCloseWhenDraw is false the close request is ignored. Otherwise the proxy and
        // the reward tip are hidden before the base handler runs.
        if (bCanCloseWhenDraw)
        {
            Proxy.huaiJinWoYuProxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }
}
