/*
 * Runs a two-slot exchange panel for the NEW_YEAR event. init runs once, from show. It expands the
 * exchange task's comma-separated gift ids into a flat item list and fills the first two slots
 * with hero previews. Each slot's button sends a task-take request. show re-checks each slot every
 * time: a skin already bought shows its "had" marker, otherwise the button is enabled or disabled
 * depending on whether one unit of the required item is available.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NewYearDayExchangePanel : MonoBehaviour
{

    bool isInit = false;
    const int needPropItemId = 92;
    const int exchangeTaskId = 16003;
    const protocol.FEATURE_TIME_KEY curActivty = protocol.FEATURE_TIME_KEY.NEW_YEAR;
    const int exchangeNum = 2;

    /// <summary>
    /// Parallel two-entry lists indexed by slot, filled by init and read by show.
    /// </summary>
    List<GameObject> BtnExchangeArr = new List<GameObject>();
    List<GameObject> HadArr = new List<GameObject>();

    /// <summary>
    /// Every item from every gift named in the task's GiftId, in gift order and then item order.
    /// </summary>
    List<protocol.CommonItem> commonItemArr = new List<protocol.CommonItem>();

    void init()
    {
        if (isInit == true)
        {
            return;
        }
        isInit = true;
        GameObject btnClose = Utils.FindChild(transform, "btnClose").gameObject;
        UIEventListener.Get(btnClose).onClick = delegate (GameObject go)
        {
            hide();
        };

        // GiftId is a comma-separated list of ids into GiftBaseMap. Each id is parsed with
        // int.Parse and used as a key.
        string[] giftIdArr = BaseData.EventTaskBaseMap[exchangeTaskId].GiftId.Split(new char[] { ',' });
        for (int i = 0; i < giftIdArr.Length; i++)
        {
            IList<GiftBaseVo> list = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            foreach (GiftBaseVo vo in list)
            {
                protocol.CommonItem commonItem = new protocol.CommonItem();
                commonItem.ItemType = (protocol.ITEM_TYPE)vo.ItemType;
                commonItem.ItemId = vo.ItemId;
                commonItem.ItemNum = vo.ItemNum;
                commonItemArr.Add(commonItem);
            }
        }

        for (int i = 0; i < 2; i++)
        {
            BaseHeroShowItem item = Utils.FindChild(transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem>();
            // Hero items are replaced by the skin id from getBaseSkinId; other items keep their
            // own id as the preview id.
            int baseId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                baseId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            item.updateData(
                new BaseHeroShowItemVo(baseId));
            GameObject btnGet = Utils.FindChild(item.transform, "Btn_exchange").gameObject;
            // Copies i so each handler keeps its own slot, because the loop variable is shared by
            // all closures.
            int index = i;
            UIEventListener.Get(btnGet).onClick = delegate (GameObject go)
            {
                if (Proxy.userProxy.costItemEnough(global::protocol.ITEM_TYPE.ITEM, needPropItemId, 1, true) == false)
                {
                    return;
                }
                // Sends the slot's GiftId entry as the choice, so slot i pairs with the i-th gift
                // id while the preview above shows the i-th flattened item. The panel hides right
                // after sending, without waiting for the reply.
                new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.NEW_YEAR, exchangeTaskId, int.Parse(giftIdArr[index])).send();
                hide();
            };

            BtnExchangeArr.Add(btnGet);
            HadArr.Add(Utils.FindChild(item.transform, "had").gameObject);

        }

    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Each slot's visuals are reset first, then exactly one of "had" or the button is turned
        // on.
        for (int i = 0; i < 2; i++)
        {
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);
            int baseId = commonItemArr[i].ItemId;
            if (commonItemArr[i].ItemType == protocol.ITEM_TYPE.HERO)
            {
                baseId = Model.userVo.getBaseSkinId(commonItemArr[i].ItemId);
            }
            // The same skin-id mapping as in init, so ownership is checked against the id the
            // preview shows.
            if (Model.userVo.isSkinBuy(baseId))
            {
                HadArr[i].SetActive(true);
            }
            else
            {
                BtnExchangeArr[i].SetActive(true);
                GameObject normal = Utils.FindChild(BtnExchangeArr[i].transform, "normal").gameObject;
                GameObject disable = Utils.FindChild(BtnExchangeArr[i].transform, "disable").gameObject;

                normal.SetActive(false); disable.SetActive(false);

                // The button's enabled state and its normal or disable child follow whether one
                // unit of the required item is available; at most one of the two children is
                // active.
                if (Proxy.userProxy.costItemEnough(global::protocol.ITEM_TYPE.ITEM, needPropItemId, 1, false) == true)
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
        gameObject.SetActive(false);
    }
}
