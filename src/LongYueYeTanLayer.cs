/*
 * Shows a progress activity in which SpecialValue from LongYueYeTanProxy fills a bar toward
 * TotalValue. initSelf places four milestone markers on the bar for tasks 35003 to 35006, binds
 * each one's label to a claim request, and sets hero portraits from the special task's ConNum3
 * list. The public update methods only read proxy state and toggle widgets, and the proxy calls
 * them after server responses. The exchange and look-for buttons share one handler; only one of
 * them is visible, depending on whether the user holds ExchangeNeedItem.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LongYueYeTanLayer : LimitActivityHorizenScroll
{
    private UILabel labGoodfeel;
    private UISprite goodfeelExp;
    
    private UISprite Img_redPoint;

    private UIButton Btn_lookFor;
    private UIButton Btn_exchange;

    private List<UILabel> Txt_exchangeHadGetArr = new List<UILabel>();
    private List<GameObject> GB_CanGetEffectArr = new List<GameObject>();
    private List<GameObject> Img_fireArr = new List<GameObject>();

    protected override void initSelf() {
        base.initSelf();
        labGoodfeel = Utils.FindChildByType<UILabel>(this.transform, "labGoodfeel");
        goodfeelExp = Utils.FindChildByType<UISprite>(this.transform, "goodfeelExp");
        Btn_lookFor = Utils.FindChildByType<UIButton>(this.transform, "Btn_lookFor");
        Btn_exchange = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchange");
        UIEventListener.Get(Btn_exchange.gameObject).onClick = handlerOpenExchangePanel;
        UIEventListener.Get(Btn_lookFor.gameObject).onClick = handlerOpenExchangePanel;
        Img_redPoint = Utils.FindChildByType<UISprite>(Btn_exchange.transform, "Img_redPoint");
        // ConNum3 is a comma-separated id list; each entry is mapped to its base skin and shown as
        // hero_<id> on Img_hero1, Img_hero2 and so on, and missing images are skipped.
        string[] skinArr = BaseData.EventTaskBaseMap[Proxy.longYueYeTanProxy.SpecialEventTaskId].ConNum3.Split(',');
        for(int i = 0; i < skinArr.Length; i++)
        {
            UISprite sprite = Utils.FindChildByType<UISprite>(this.transform, string.Format("Img_hero{0}", i + 1));
            if (sprite)
            {
                sprite.spriteName = "hero_" + Model.userVo.getBaseSkinId(Utils.ConvertStrToInt(skinArr[i]));
            }
        }

        // The bar's pixel width; milestones are placed across it with the bar's centre as x = 0.
        float exprogresslen = goodfeelExp.width;

        for (int i = 0; i < 4; i++)
        {
            int taskId = 35003 + i;
            Transform t = Utils.FindChild(this.transform, "Img_distanceBg" + (i + 1));
            var position = t.transform.localPosition;
            // x = width * ConNum2 / TotalValue - width/2; a 400-wide bar with ConNum2 50 and
            // TotalValue 200 gives 100 - 200 = -100.
            position.x = exprogresslen * BaseData.EventTaskBaseMap[taskId].ConNum2 / Proxy.longYueYeTanProxy.TotalValue - exprogresslen / 2;
            t.localPosition = position;
            Txt_exchangeHadGetArr.Add(Utils.FindChildByType<UILabel>(t, "Txt_exchangeHadGet" + (i + 1)));
            RewardItem showItemVo = Utils.FindChild(this.transform, "exchangeRewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            // GiftId is parsed as a float and truncated to int; only the first gift item is
            // displayed.
            List<CommonItem> itemList = LimitActivityUtils.getGiftItemByGiftId((int)Utils.ConvertStrToFloat(BaseData.EventTaskBaseMap[taskId].GiftId));
            if (itemList.Count > 0)
            {
                showItemVo.updateData(new RewardItemVo(itemList[0]));
            }
            GB_CanGetEffectArr.Add(Utils.FindChild(showItemVo.transform, "showVFX").gameObject);
            Img_fireArr.Add(Utils.FindChild(t, "Img_fire" + (i + 1)).gameObject);
            UIButton infoButton = Txt_exchangeHadGetArr[i].gameObject.GetComponent<UIButton>();
            // taskId is declared inside the loop body, so each closure keeps its own id.
            UIEventListener.Get(infoButton.gameObject).onClick = delegate(GameObject go)
            {
				new EventTaskTakeRqst(Proxy.longYueYeTanProxy.FeatureTimeKey, taskId).send();
			};
        }

        updateGoodFeel();
        updateExchangeTxtStatus();
        updateGetRedPoint();
    }

    public override void show() {
        init(Proxy.longYueYeTanProxy.EventTypeId, 35007);

        base.show();
    }

    public void updateGoodFeel() {
        // At or above the total, the text reads as full instead of a count; the fill still uses
        // the raw ratio.
        if (Proxy.longYueYeTanProxy.SpecialValue >= Proxy.longYueYeTanProxy.TotalValue)
        {
            labGoodfeel.text = "已满";
        }
        else
        {
            labGoodfeel.text = Proxy.longYueYeTanProxy.SpecialValue + "/" + Proxy.longYueYeTanProxy.TotalValue;
        }
        // 1f forces float division; 50 of 200 gives 0.25.
        goodfeelExp.fillAmount = 1f * Proxy.longYueYeTanProxy.SpecialValue / Proxy.longYueYeTanProxy.TotalValue;
    }

    public void updateGetRedPoint() {
        Btn_lookFor.gameObject.SetActive(false);
        Btn_exchange.gameObject.SetActive(false);
        Img_redPoint.gameObject.SetActive(false);
        // Holding at least one ExchangeNeedItem shows the exchange button with a red point;
        // otherwise only the look-for button shows.
        if (Model.userVo.getItemValue(ExchangeNeedItem.ItemType, ExchangeNeedItem.ItemId) >= 1)
        {
            Btn_exchange.gameObject.SetActive(true);
            Img_redPoint.gameObject.SetActive(true);
        }
        else
        {
            Btn_lookFor.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A milestone stays hidden until SpecialValue reaches its ConNum2. Once reached it shows the
    /// fire, and either a disabled claimed label when takeNum has reached Limit or an enabled claim
    /// label with the glow effect. Entries come from the proxy's list, which onEventDataInfo fills.
    /// </summary>
    public void updateExchangeTxtStatus() {
        for (int i = 0; i < Txt_exchangeHadGetArr.Count; i++)
        {
            int taskId = 35003 + i;
            Txt_exchangeHadGetArr[i].gameObject.SetActive(false);
            GB_CanGetEffectArr[i].SetActive(false);
            Img_fireArr[i].SetActive(false);
            if (Proxy.longYueYeTanProxy.SpecialValue >= BaseData.EventTaskBaseMap[taskId].ConNum2)
            {
                Img_fireArr[i].SetActive(true);
                Txt_exchangeHadGetArr[i].gameObject.SetActive(true);
                UIButton btn = Txt_exchangeHadGetArr[i].gameObject.GetComponent<UIButton>();
                if (Proxy.longYueYeTanProxy.list[taskId].takeNum >= BaseData.EventTaskBaseMap[taskId].Limit)
                {
                    Txt_exchangeHadGetArr[i].text = "已领取";
                    btn.isEnabled = false;
                }
                else
                {
                    Txt_exchangeHadGetArr[i].text = "点击领取";
                    btn.isEnabled = true;
                    GB_CanGetEffectArr[i].SetActive(true);
                }
            }
        }
    }

    public override void updateTask() {
        // Only the first two tasks of the range get progress text, using conNum / ConNum over
        // Limit.
        for (int i = 0; i < 2; i++)
        {
            Txt_taskArr[i].text = (Proxy.longYueYeTanProxy.list[EventTaskFromId + i].conNum / BaseData.EventTaskBaseMap[EventTaskFromId + i].ConNum) + "/" + BaseData.EventTaskBaseMap[EventTaskFromId + i].Limit;
        }
    }

    protected override void handlerHideEvent(GameObject obj) {
        // Closing is ignored while a draw animation is running.
        if (bDrawRunning)
        {
            return;
        }
        Proxy.longYueYeTanProxy.hide();
        base.handlerHideEvent(obj);
    }

    public override void updateDrawNeedPropNum() {
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
        }
    }
}
