/*
 * Lets the player trade item 68 for one of five hero skins during the Halloween event. init runs
 * once on first show: it expands the gift ids configured for task 9009 into skin ids and wires a
 * display item and an exchange button to each of the first five. show then redraws which slots are
 * already owned and which can be exchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class HalloweenExchangeSkinPanel : MonoBehaviour
{
    bool isInit = false;

    public GameObject btnClose;

    List<GameObject> BtnExchangeArr = new List<GameObject>();
    List<GameObject> HadArr = new List<GameObject>();

    List<int> skinIdArr = new List<int>();                  // 兑换英雄皮肤

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" });

        UIEventListener.Get(btnClose).onClick = delegate (GameObject go)
        {
            hide();
        };
    }

    void init()
    {
        if (isInit)
            return;

        isInit = true;

        // GiftId holds comma-separated gift ids, and every item of every gift is appended in
        // order, so the table must yield at least five items for the loop below.
        string[] giftIdArr = BaseData.EventTaskBaseMap[9009].GiftId.Split(',');
        for (int i = 0; i < giftIdArr.Length; i++)
        {
            var giftBallArr = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];

            foreach (GiftBaseVo item in giftBallArr)
            {
                skinIdArr.Add(item.ItemId);                                         // skin id 
            }
        }

        for (int i = 0; i < 5; i++)
        {
            var PourCityItem = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            PourCityItem.updateData(new BaseHeroShowItemVo(skinIdArr[i]));

            GameObject Btn_exchange = Utils.FindChild(PourCityItem.transform, "Btn_exchange").gameObject;
            // A per-iteration copy, since the lambda would otherwise capture the shared loop
            // variable i and every button would see its final value 5.
            int index = i;

            UIEventListener.Get(Btn_exchange).onClick = delegate (GameObject go)
            {
                if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 68, 1, true))
                    return;                
                // Sends the gift id at the same position, not the skin id, and closes the panel
                // without waiting for the reply.
                new EventTaskTakeRqst(FEATURE_TIME_KEY.HALLOWEEN, 9009, int.Parse(giftIdArr[index])).send();
                hide();  
            };

            BtnExchangeArr.Add(Btn_exchange);
            HadArr.Add(Utils.FindChild(PourCityItem.transform, "had").gameObject);                      // 已兑换
        }
    }

    public void show()
    {
        init();

        this.gameObject.SetActive(true);

        // Each slot shows exactly one of the owned marker or the exchange button; when the player
        // holds no item 68, the button stays visible but disabled.
        for (int i = 0; i < 5; i++)
        {
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);

            if (Model.userVo.isSkinBuy(skinIdArr[i]))                       // 检查用户是否拥有某一皮肤
                HadArr[i].SetActive(true);
            else
            {
                BtnExchangeArr[i].SetActive(true);
                if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 68) >= 1)
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                else
                    BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
            }
        }
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
