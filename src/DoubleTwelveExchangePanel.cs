/*
 * Exchanges one of item 88 for one of five hero or skin rewards from task 14008. init flattens
 * every gift in the task's comma list into commonItemArr, shows the first five entries and wires
 * their buttons. show refreshes each slot to owned, enabled or disabled, and a click sends the
 * take request with the slot's gift id and closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoubleTwelveExchangePanel : MonoBehaviour
{
    bool isInit = false;
    GameObject btnClose;
    List<GameObject> BtnExchangeArr = new List<GameObject>();
    List<GameObject> HadArr = new List<GameObject>();
    List<protocol.CommonItem> commonItemArr = new List<protocol.CommonItem>();


    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        btnClose = Utils.FindChild(this.transform, "btnClose").gameObject;
        UIEventListener.Get(btnClose).onClick = (go) =>
        {
            hide();
        };

        // A gift id may hold several items, and all are appended in order; slots 1..5 use the
        // first five, so at least five items must result.
        string[] giftIdArr = BaseData.EventTaskBaseMap[14008].GiftId.Split(new[] { ',' });
        for (int i = 0; i < giftIdArr.Length; i++)
        {
            IList<GiftBaseVo> giftList = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            foreach (GiftBaseVo gift in giftList)
            {
                protocol.CommonItem commonItem = new protocol.CommonItem();
                commonItem.ItemType = (protocol.ITEM_TYPE) gift.ItemType;
                commonItem.ItemId = gift.ItemId;
                commonItem.ItemNum = gift.ItemNum;
                commonItemArr.Add(commonItem);
            }
        }

        for (int i = 0; i < 5; i++)
        {
            BaseHeroShowItem baseHeroShowItem = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            // Hero items are shown by their base skin id so that ownership can be checked by skin;
            // other types use ItemId directly.
            int skinBaseId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                skinBaseId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            baseHeroShowItem.updateData(new BaseHeroShowItemVo(skinBaseId));
            GameObject Btn_exchange = Utils.FindChild(baseHeroShowItem.transform, "Btn_exchange").gameObject;
            // A per-slot copy of i keeps each handler on its own slot instead of the shared loop
            // variable.
            int index = i;
            UIEventListener.Get(Btn_exchange).onClick = (go) =>
            {
                if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 88, 1, true))
                {
                    return;
                }
                // Sends the index-th gift id under BIG_STOMACH_KING and closes the panel without
                // waiting for a reply.
                new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.BIG_STOMACH_KING, 14008, int.Parse(giftIdArr[index])).send();

                hide();
            };
            BtnExchangeArr.Add(Btn_exchange);

            HadArr.Add(Utils.FindChild(baseHeroShowItem.transform, "had").gameObject);
        }
    }

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);

        // Recomputed on each open, since ownership and item 88 may have changed. An owned slot
        // shows "had"; otherwise the button shows normal art and is enabled if one item 88 is
        // available, or disable art if not.
        for (int i = 0; i < 5; i++)
        {
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);


            int skinBaseId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                skinBaseId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            if (Model.userVo.isSkinBuy(skinBaseId))
            {
                HadArr[i].SetActive(true);
            }
            else
            {
                BtnExchangeArr[i].SetActive(true);
                GameObject normal = Utils.FindChild(BtnExchangeArr[i].transform, "normal").gameObject;
                GameObject disable = Utils.FindChild(BtnExchangeArr[i].transform, "disable").gameObject;
                normal.SetActive(false);
                disable.SetActive(false);
                if (Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 88, 1, false))
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                    normal.SetActive(true);
                }
                else
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
                    disable.SetActive(true);
                }
            }
        }
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
