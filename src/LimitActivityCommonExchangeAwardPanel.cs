/*
 * Displays every reward obtainable from one exchange task as a grid of hero or skin previews. The
 * proxy supplies the activity key and the exchange task id. `show` expands the task's
 * comma-separated gift ids into individual items, sizes the grid by cloning its first child and
 * fills one preview per item.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using protocol;

public class LimitActivityCommonExchangeAwardPanelProxy : UIProxy<LimitActivityCommonExchangeAwardPanel>
{
    public FEATURE_TIME_KEY CurActivty;
    public int ExchangeTaskId;
}

public class LimitActivityCommonExchangeAwardPanel : UIBaseView
{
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
            Proxy.limitActivityCommonExchangeAwardPanelProxy.hide();
        };
    }

    public override void show()
    {
        init();

        gameObject.SetActive(true);

        // The cost item is filled from the task's MonType, MonId and MonNum.
        CommonItem exchangeCostItem = new CommonItem();
        exchangeCostItem.ItemType = (ITEM_TYPE)BaseData.EventTaskBaseMap[Proxy.limitActivityCommonExchangeAwardPanelProxy.ExchangeTaskId].MonType;
        exchangeCostItem.ItemId = BaseData.EventTaskBaseMap[Proxy.limitActivityCommonExchangeAwardPanelProxy.ExchangeTaskId].MonId;
        exchangeCostItem.ItemNum = BaseData.EventTaskBaseMap[Proxy.limitActivityCommonExchangeAwardPanelProxy.ExchangeTaskId].MonNum;

        List<CommonItem> giftCommonItemArr = new List<CommonItem>();

        // Each gift id can expand to several items. For example, gifts "7,8" with two entries each
        // give four previews.
        string[] giftIdArr = BaseData.EventTaskBaseMap[Proxy.limitActivityCommonExchangeAwardPanelProxy.ExchangeTaskId].GiftId.Split(',');

        for (int i = 0; i < giftIdArr.Length; i++)
        {
            IList<GiftBaseVo> giftBaseArr = BaseData.GiftBaseMap[int.Parse(giftIdArr[i])];
            foreach (GiftBaseVo giftBase in giftBaseArr)
            {
                CommonItem commonItem = new CommonItem();

                commonItem.ItemType = (ITEM_TYPE)giftBase.ItemType;
                commonItem.ItemId = giftBase.ItemId;
                commonItem.ItemNum = giftBase.ItemNum;

                giftCommonItemArr.Add(commonItem);
            }
        }


        UIGrid Gd_exchangeSkin = Utils.FindChildByType<UIGrid>(transform, "GD_ExchangeSkin");
        List<GameObject> temgoList = new List<GameObject>();

        for (int i = 0; i < Gd_exchangeSkin.transform.childCount; i++)
        {
            temgoList.Add(Gd_exchangeSkin.transform.GetChild(i).gameObject);
        }

        // The first existing grid child is the template, so the grid must contain at least one.
        // With 6 items and 4 children, 2 clones are added. Extra children are never removed, only
        // hidden.
        if (temgoList.Count < giftCommonItemArr.Count)
        {
            int num = giftCommonItemArr.Count - temgoList.Count;
            for (int i = 0; i < num; i++)
            {
                GameObject cloneGo = GameObject.Instantiate(temgoList[0]) as GameObject;
                cloneGo.transform.parent = Gd_exchangeSkin.transform;
                temgoList.Add(cloneGo);
            }

        }
        for (int i = 0; i < temgoList.Count; i++)
        {
            temgoList[i].SetActive(false);
        }

        for (int i = 0; i < giftCommonItemArr.Count; i++)
        {
            temgoList[i].gameObject.SetActive(true);

            BaseHeroShowItem bhsItem = temgoList[i].GetComponent<BaseHeroShowItem>();
            if (bhsItem == null)
            {
                bhsItem = temgoList[i].AddComponent<BaseHeroShowItem>();
            }

            int baseSkinId = giftCommonItemArr[i].ItemId;

            // Hero rewards are shown by the hero's base skin id. Other items use their own ItemId.
            if (giftCommonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                baseSkinId = Model.userVo.getBaseSkinId(giftCommonItemArr[i].ItemId);
            }

            bhsItem.updateData(new BaseHeroShowItemVo(baseSkinId));
        }

        // Repositioning after activation lays out only the visible children. The scroll view is
        // then reset to its start.
        Gd_exchangeSkin.Reposition();

        UIScrollView ScrollV_Reward = Utils.FindChildByType<UIScrollView>(transform, "ScrollV_Reward");
        ScrollV_Reward.ResetPosition();
    }
}
