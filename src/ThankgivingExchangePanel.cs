/*
 * Shows the two exchange rewards of event task 12010 and lets the player trade for one of them.
 * init runs once, on the first show: it flattens the gift lists named in the task's
 * comma-separated GiftId into commonItemArr, fills two hero slots from that list and wires each
 * slot's exchange button. show works out each slot's state again from owned skins and item counts
 * every time the panel opens. hide only deactivates the object, so everything init built is kept.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ThankgivingExchangePanel : MonoBehaviour
{
    /// <summary>
    /// Guards init so lookups, added components and click handlers are set up once per component,
    /// although show calls init every time.
    /// </summary>
    private bool isInit;
    //按钮，关闭界面
    private GameObject btnClose;
    //英雄皮肤，兑换
    private List<GameObject> BtnExchangeArr = new List<GameObject>();
    //已拥有
    private List<GameObject> HadArr = new List<GameObject>();
    /// <summary>
    /// Reward entries flattened across all gifts in GiftId order; only the first two are shown, and
    /// slot i of BtnExchangeArr and HadArr pairs with entry i here.
    /// </summary>
    private List<CommonItem> commonItemArr = new List<CommonItem>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        this.btnClose = Utils.FindChild(this.transform, "btnClose").gameObject;
        UIEventListener.Get(this.btnClose).onClick = delegate(GameObject go)
        {
            this.hide();
        };

        // GiftId holds gift ids separated by commas, e.g. "3,5" gives two ids; each must parse as
        // an int and be a key of GiftBaseMap, or int.Parse or the lookup throws.
        string[] giftIdArr = BaseData.EventTaskBaseMap[12010].GiftId.Split(',');

        for (int i = 0; i < giftIdArr.Length; i++)
        {
            List<GiftBaseVo> giftBaseVoArr = (List<GiftBaseVo>)BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            
            foreach (GiftBaseVo giftBaseVo in giftBaseVoArr)
            {
                CommonItem item = new CommonItem();
                item.ItemType = (ITEM_TYPE)giftBaseVo.ItemType;
                item.ItemId = giftBaseVo.ItemId;
                item.ItemNum = giftBaseVo.ItemNum;

                this.commonItemArr.Add(item);
            }
        }

        // Exactly two slots are built, so commonItemArr must hold at least two entries.
        for (int i = 0; i < 2; i++)
        {
            BaseHeroShowItem heroItem = Utils.FindChild(this.transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();

            // A hero reward carries a hero id, which is turned into that hero's base skin id; any
            // other type uses its ItemId as the skin id directly.
            int baseSkinId = this.commonItemArr[i].ItemId;
            if (this.commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                baseSkinId = Model.userVo.getBaseSkinId(this.commonItemArr[i].ItemId);
            }
            heroItem.updateData(new BaseHeroShowItemVo(baseSkinId));

            GameObject btnExchange = Utils.FindChild(heroItem.transform, "Btn_exchange").gameObject;
            // Per-iteration copy, so each click handler keeps its own slot index instead of the
            // loop's final value of i.
            int j = i;
            UIEventListener.Get(btnExchange).onClick = delegate(GameObject go)
            {
                // Items 79, 80 and 81 must each be held at least once; if any check fails the
                // click returns and no request is sent.
                if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 79, 1) || !Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 80, 1) || !Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 81, 1))
                {
                    return;
                }
                // Requests task 12010 with the gift id at this slot's position in GiftId, then
                // closes the panel without waiting for the reply.
                new EventTaskTakeRqst(FEATURE_TIME_KEY.THANKSGIVING_DAY, 12010, int.Parse(giftIdArr[j])).send();
                this.hide();
            };
            this.BtnExchangeArr.Add(btnExchange);

            GameObject had = Utils.FindChild(heroItem.transform, "had").gameObject;
            this.HadArr.Add(had);
        }
    }

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        
        // Buttons and owned markers are all hidden first, so each slot ends with exactly one of
        // the two visible.
        for (int i = 0; i < 2; i++)
        {
            this.BtnExchangeArr[i].SetActive(false);
        }
        for (int i = 0; i < 2; i++)
        {
            this.HadArr[i].SetActive(false);
        }

        for (int i = 0; i < 2; i++)
        {
            int baseSkinId = this.commonItemArr[i].ItemId;
            if (this.commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                baseSkinId = Model.userVo.getBaseSkinId(this.commonItemArr[i].ItemId);
            }

            // Ownership is checked by the base skin id, computed as in init; an owned reward shows
            // only its owned marker.
            if (Model.userVo.isSkinBuy(baseSkinId))
            {
                this.HadArr[i].SetActive(true);
                continue;
            }

            this.BtnExchangeArr[i].SetActive(true);

            GameObject normal = Utils.FindChild(this.BtnExchangeArr[i].transform, "normal").gameObject;
            GameObject disable = Utils.FindChild(this.BtnExchangeArr[i].transform, "disable").gameObject;
            normal.SetActive(false);
            disable.SetActive(false);
            // Same three-item rule as the click handler: with enough items the button is enabled
            // with its normal look, otherwise it is disabled and shows its disable child.
            if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 79, 1, false) && Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 80, 1, false) && Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 81, 1, false))
            {
                this.BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                normal.SetActive(true);
                continue;
            }

            this.BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
            disable.SetActive(true);
            continue;
        }
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
