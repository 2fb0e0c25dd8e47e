/*
 * Lists the reward slots for tasks 18005 and 18006. init() merges both tasks' gift lists into
 * commonItemArr and wires the first exchangeNum entries to slots shopHeroItem1.. with a claim
 * button each. show() rebuilds every slot's state on each call: already owned, claimable, or
 * locked with the required distance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using protocol;

public class EndofPeriodWishExchangePanel : MonoBehaviour {
    bool isInit;
    int exchangeNum = 2;
    FEATURE_TIME_KEY curActivty = FEATURE_TIME_KEY.END_OF_PERIOD_WISH;
    List<CommonItem> commonItemArr = new List<CommonItem>();
    List<GameObject> BtnExchangeArr = new List<GameObject>();
    List<UILabel> Txt_distanceArr = new List<UILabel>();
    List<GameObject> HadArr = new List<GameObject>();

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        GameObject btnClose = Utils.FindChild(transform, "btnClose").gameObject;
        UIEventListener.Get(btnClose).onClick = delegate(GameObject go) {
            hide();
        };
        // Entries from 18005 come before those from 18006 in this combined list, and slot i later
        // reads entry i.
        IList<GiftBaseVo> giftArr = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[18005].GiftId)];
        foreach (GiftBaseVo giftBaseVo in giftArr)
        {
            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = (ITEM_TYPE)giftBaseVo.ItemType;
            commonItem.ItemId = giftBaseVo.ItemId;
            commonItem.ItemNum = giftBaseVo.ItemNum;
            commonItemArr.Add(commonItem);
        }
        IList<GiftBaseVo> giftArr1 = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[18006].GiftId)];
        foreach (GiftBaseVo giftBaseVo in giftArr1)
        {
            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = (ITEM_TYPE)giftBaseVo.ItemType;
            commonItem.ItemId = giftBaseVo.ItemId;
            commonItem.ItemNum = giftBaseVo.ItemNum;
            commonItemArr.Add(commonItem);
        }
        for (int i = 0;i < exchangeNum; ++i) {
            BaseHeroShowItem item = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            int heroId = commonItemArr[i].ItemId;
            // Hero rewards are turned into their base skin id. show() repeats this conversion so
            // its ownership check uses the same id.
            if (commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                heroId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            item.updateData(new BaseHeroShowItemVo(heroId));
            GameObject btnExchange = Utils.FindChild(item.transform, "Btn_exchange").gameObject;
            // index copies i for the closure. A click claims task 18005+index and closes the panel
            // right away.
            int index = i;
            UIEventListener.Get(btnExchange).onClick = delegate(GameObject go)
            {
                new EventTaskTakeRqst(curActivty, 18005 + index, 0).send();
                hide();
            };
            BtnExchangeArr.Add(btnExchange);
            HadArr.Add(Utils.FindChild(item.transform, "had").gameObject);
            Txt_distanceArr.Add(Utils.FindChildByType<UILabel>(item.transform, "Txt_distance"));
        }
    }

    public void show() {
        init();
        gameObject.SetActive(true);
        for (int i = 0; i < exchangeNum; ++i)
        {
            // All parts of a slot are turned off first, so switching between states leaves nothing
            // visible from the previous call.
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);
            int heroId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                heroId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            Txt_distanceArr[i].gameObject.SetActive(false);
            // An owned skin shows only the "had" marker. Otherwise the button is enabled once
            // specialValue reaches ConNum2; below that, the button is disabled and the label
            // states the distance still required.
            if (Model.userVo.isSkinBuy(heroId))
            {
                HadArr[i].SetActive(true);
            }
            else{
                BtnExchangeArr[i].SetActive(true);
                GameObject normal = Utils.FindChild(BtnExchangeArr[i].transform, "normal").gameObject;
                GameObject disable = Utils.FindChild(BtnExchangeArr[i].transform, "disable").gameObject;
                normal.SetActive(false);
                disable.SetActive(false);
                if (Proxy.endofPeriodWishProxy.specialValue >= BaseData.EventTaskBaseMap[18005 + i].ConNum2)
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                    normal.SetActive(true);
                }
                else {
                    Txt_distanceArr[i].gameObject.SetActive(true);
                    Txt_distanceArr[i].text = string.Format("飘出[4FFA4F]{0}[-]米可领取", BaseData.EventTaskBaseMap[18005 + i].ConNum2);
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
                    disable.SetActive(true);
                }
            }
        }
    }

    public void hide() {
        gameObject.SetActive(false);
    }
}
