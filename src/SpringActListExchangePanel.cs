/*
 * Shows a small exchange window where one of several prizes from a task's gift list can be bought
 * with an item. The five properties set the item, task, activity key, slot count and cost, and
 * they must be set before the first show, because init reads them once to flatten the task's gifts
 * into commonItemArr and wire one slot per exchange. show refreshes every slot on each call: owned
 * skins show the had mark, and the rest show an exchange button that is enabled only when the
 * player holds enough of the item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpringActListExchangePanel : MonoBehaviour
{
    private bool isInit;
    /// <summary>
    /// Per-slot exchange buttons and owned marks, added in slot order by init and indexed by slot
    /// in show.
    /// </summary>
    List<GameObject> BtnExchangeArr = new List<GameObject>();
    List<GameObject> HadArr = new List<GameObject>();
    //活动所消耗物品
    int needPropItemId = 102;
    int exchangeTaskId = 18005;
    //活动类型
    protocol.FEATURE_TIME_KEY _curActivty = protocol.FEATURE_TIME_KEY.END_OF_PERIOD_WISH;
    /// <summary>
    /// The number of slots built and refreshed; only the first this many entries of commonItemArr
    /// are shown.
    /// </summary>
    int exchangeNum = 2;
    int needItemNum = 1;

    List<protocol.CommonItem> commonItemArr = new List<protocol.CommonItem>();

    public int NeedPropItemId
    {
        get
        {
            return needPropItemId;
        }

        set
        {
            needPropItemId = value;
        }
    }

    public int ExchangeTaskId
    {
        get
        {
            return exchangeTaskId;
        }

        set
        {
            exchangeTaskId = value;
        }
    }

    public protocol.FEATURE_TIME_KEY CurActivty
    {
        get
        {
            return _curActivty;
        }

        set
        {
            _curActivty = value;
        }
    }

    public int ExchangeNum
    {
        get
        {
            return exchangeNum;
        }

        set
        {
            exchangeNum = value;
        }
    }

    public int NeedItemNum
    {
        get
        {
            return needItemNum;
        }

        set
        {
            needItemNum = value;
        }
    }

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        //关闭按钮
        GameObject Btn_close = Utils.FindChild(transform, "btnClose").gameObject;
        UIEventListener.Get(Btn_close).onClick = delegate (GameObject go)
        {
            hide();
        };

        //获得礼包里的物品
        string[] giftIdArr = BaseData.EventTaskBaseMap[exchangeTaskId].GiftId.Split(',');
        // Runs parallel to commonItemArr and records the gift id each flattened item came from:
        // with GiftId "501,502", where gift 501 holds two items and 502 holds one, commonItemArr
        // gets three items and entryGiftIds gets 501, 501, 502.
        List<int> entryGiftIds = new List<int>();
        for (int i = 0; i < giftIdArr.Length; i++)
        {
            IList<GiftBaseVo> originBase = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            foreach (GiftBaseVo vo in originBase)
            {
                protocol.CommonItem item = new protocol.CommonItem();
                item.ItemType = (protocol.ITEM_TYPE)vo.ItemType;
                item.ItemId = vo.ItemId;
                item.ItemNum = vo.ItemNum;
                commonItemArr.Add(item);
                entryGiftIds.Add(int.Parse(giftIdArr[i]));
            }
        }

        for (int i = 0; i < exchangeNum; i++)
        {
            BaseHeroShowItem heroItem = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            // Hero rewards are shown by their base skin id; other types use the item id directly
            // as the skin id.
            int skinId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            heroItem.updateData(new BaseHeroShowItemVo(skinId));

            //兑换按钮
            GameObject Btn_exchangeObj = Utils.FindChild(heroItem.transform, "Btn_exchange").gameObject;
            // Copies the loop variable so each click handler keeps its own slot index instead of
            // the value the loop ends with.
            int index = i;
            UIEventListener.Get(Btn_exchangeObj).onClick = delegate (GameObject go)
            {
                // Checks the cost again at click time with true, while show's check passes false
                // only to set the button state.
                if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, needPropItemId, needItemNum, true))
                {
                    return;
                }
                // The gift id sent is the one whose entry in commonItemArr the slot displays.
                new EventTaskTakeRqst(_curActivty, exchangeTaskId, entryGiftIds[index]).send();
                // The window hides right after sending; the owned state is redrawn only on the
                // next show.
                hide();
            };
            BtnExchangeArr.Add(Btn_exchangeObj);

            //已兑换
            GameObject had = Utils.FindChild(heroItem.transform, "had").gameObject;
            HadArr.Add(had);
        }
        //加道具按钮
        UIButton Btn_addPropNum = Utils.FindChildByType<UIButton>(transform, "Btn_addPropNum");
        UIEventListener.Get(Btn_addPropNum.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(103);
        };
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        updateTitle();
        for(int i = 0; i < exchangeNum; i++)
        {
            // Both states are cleared first so that exactly one of the had mark or the exchange
            // button ends up visible in each slot.
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);
            
            int skinId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            if (Model.userVo.isSkinBuy(skinId))
            {
                HadArr[i].SetActive(true);
            }
            else
            {
                BtnExchangeArr[i].SetActive(true);

                GameObject Btn_normal = Utils.FindChild(BtnExchangeArr[i].transform, "normal").gameObject;
                GameObject Btn_disable = Utils.FindChild(BtnExchangeArr[i].transform, "disable").gameObject;
                Btn_normal.SetActive(false);
                Btn_disable.SetActive(false);

                // The cost label shows needItemNum, the amount one exchange spends.
                UILabel Txt_propNum = Utils.FindChildByType<UILabel>(BtnExchangeArr[i].transform, "Txt_propNum");
                Txt_propNum.text = needItemNum.ToString();
                if (Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, needPropItemId, needItemNum, false))
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                    Btn_normal.SetActive(true);
                }
                else
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
                    Btn_disable.SetActive(true);
                }
            }            
        }
    }

    public void updateTitle()
    {
        UILabel labTitle = Utils.FindChildByType<UILabel>(transform, "labTitle");
        // Shows the player's current count of needPropItemId, prefixed with x.
        labTitle.text = "x" + Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, needPropItemId);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
