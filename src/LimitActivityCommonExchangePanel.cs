/*
 * Shows an exchange panel offering skins or heroes bought with one required item. The embedding
 * layer sets the properties, and the first `show` runs `init`, which reads them once to expand the
 * task's gifts and bind one slot per exchange. Later shows only refresh each slot's owned,
 * affordable or unaffordable state. Properties changed after the first show do not rebind the
 * slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using protocol;

public class LimitActivityCommonExchangePanel : MonoBehaviour
{
    //展示面板
    private List<GameObject> BtnExchangeArr = new List<GameObject>();//兑换按钮数组
    private List<GameObject> HadArr = new List<GameObject>();

    //兑换礼包数据
    private List<CommonItem> commonItemArr = new List<CommonItem>();
    /// <summary>
    /// Parallel to `commonItemArr`: entry i is the gift id that item i came from, and it is sent
    /// with the exchange request.
    /// </summary>
    private List<int> commonItemGiftIdArr = new List<int>();//每个礼包数据所属的礼包Id

    private List<UISprite> Img_needIconArr = new List<UISprite>();//需求道具图标
    private List<UILabel> Txt_needNumArr = new List<UILabel>();//需求道具数量文本

    /// <summary>
    /// Defaults used when the owner sets nothing. The base layer overwrites all except none,
    /// setting them from the exchange task before the first show.
    /// </summary>
    int needPropItemId = 102; //需求道具道具的Id
    int exchangeTaskId = 18005; //兑换任务Id
    FEATURE_TIME_KEY curActivty = FEATURE_TIME_KEY.END_OF_PERIOD_WISH;
    int exchangeNum = 2;
    int needItemNum = 1;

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

    public FEATURE_TIME_KEY CurActivty
    {
        get
        {
            return curActivty;
        }
        set
        {
            curActivty = value;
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


    private bool isInit = false;

    //控制性的繁琐初始化函数
    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        GameObject btnClose = Utils.FindChild(transform, "btnClose").gameObject;
        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            hide();
        };

        //初始化兑换礼包数据
        string[] giftIdArr = BaseData.EventTaskBaseMap[exchangeTaskId].GiftId.Split(',');

        for (int i = 0; i < giftIdArr.Length; i++)
        {
            IList<GiftBaseVo> giftBaseArr = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            foreach (GiftBaseVo giftBase in giftBaseArr)
            {
                CommonItem commonItem = new CommonItem();
                commonItem.ItemType = (ITEM_TYPE)giftBase.ItemType;
                commonItem.ItemId = giftBase.ItemId;
                commonItem.ItemNum = giftBase.ItemNum;
                commonItemGiftIdArr.Add(int.Parse(giftIdArr[i]));
                commonItemArr.Add(commonItem); 
            }
        }


        // Expects children named `shopHeroItem1` up to `shopHeroItem<exchangeNum>`, and at least
        // `exchangeNum` expanded items.
        for (int i = 0; i < exchangeNum; i++)
        {
            BaseHeroShowItem temBaseHeroShowItem = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            
            int baseSkinId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                baseSkinId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }


            temBaseHeroShowItem.updateData(new BaseHeroShowItemVo(baseSkinId));

            GameObject btnExchange = Utils.FindChild(temBaseHeroShowItem.transform, "Btn_exchange").gameObject;
            // The copy gives each click handler its own slot index. The loop variable itself is
            // shared across iterations in a for loop.
            int index = i;

            UIEventListener.Get(btnExchange).onClick = (GameObject go) =>
            {
                // Nothing is sent when the required item count is not held. Otherwise the panel
                // sends the request with this slot's gift id and closes.
                if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, needPropItemId, needItemNum, true))
                {
                    return;
                }
                new EventTaskTakeRqst(curActivty, exchangeTaskId, commonItemGiftIdArr[index]).send();
                hide();
            };

            BtnExchangeArr.Add(btnExchange);

           
            HadArr.Add(Utils.FindChild(temBaseHeroShowItem.transform, "had").gameObject);

            // Icon and count labels are optional. A slot without them leaves the arrays shorter,
            // which is why `show` checks their length.
            UISprite temImg_needIcon = Utils.FindChildByType<UISprite>(temBaseHeroShowItem.transform, "Img_needIcon");
            if (temImg_needIcon)
            {
                Img_needIconArr.Add(temImg_needIcon);
                
                UILabel temTxt_needNum = Utils.FindChildByType<UILabel>(temImg_needIcon.transform, "Txt_needNum");
                if (temTxt_needNum)
                {
                    Txt_needNumArr.Add(temTxt_needNum);
                }
            }

            
        }

    }

    public void show()
    {
        init();

        gameObject.SetActive(true);

        // Owned skins show only the "had" marker. Unowned ones show the button, enabled with its
        // normal look when enough of the required item is held, and disabled otherwise.
        for (int i = 0; i < exchangeNum; i++)
        {
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);

            int baseSkinId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                baseSkinId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }

            if (Model.userVo.isSkinBuy(baseSkinId))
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

                if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, needPropItemId, needItemNum, false))
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                    normal.SetActive(true);
                }
                else
                {
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
                    disable.SetActive(true);
                }

                if (Img_needIconArr.Count > i && Img_needIconArr[i])
                {
                    Img_needIconArr[i].spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.ITEM, needPropItemId, false);
                }

                if (Txt_needNumArr.Count > i && Txt_needNumArr[i])
                {
                    Txt_needNumArr[i].text = needItemNum.ToString();
                }    
            }
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
