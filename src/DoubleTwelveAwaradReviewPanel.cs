/*
 * Shows a read-only list of the rewards and chances for event type 14. init collects every
 * DropBaseMap entry of Type 14 into rewardList in map iteration order and puts rewardList[0] into
 * "rewardItem". It writes the second comma field of the first four SpecialChances entries into
 * rewardItem1..4 and fills rewardItem5..10 with rewardList[1..6]. show and hide only toggle the
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

public class DoubleTwelveAwaradReviewPanel : MonoBehaviour
{
    bool isInit;
    public GameObject btnClose;
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    List<protocol.CommonItem> commonItems = new List<protocol.CommonItem>();
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{ "btnClose" });
        UIEventListener.Get(btnClose).onClick = (go) =>
        {
            hide();
        };

        // Each matching drop uses ItemNumMin as its displayed count.
        foreach (KeyValuePair<int, DropBaseVo> item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == 14)
            {
                protocol.CommonItem commonItem = new protocol.CommonItem();
                commonItem.ItemType = (protocol.ITEM_TYPE) item.Value.ItemType;
                commonItem.ItemId = item.Value.ItemId;
                commonItem.ItemNum = item.Value.ItemNumMin;
                commonItems.Add(commonItem);
            }
        }
        rewardList.Clear();
        foreach (protocol.CommonItem commonItem in commonItems)
        {
            rewardList.Add(new RewardItemVo(commonItem));
        }

        RewardItem coinReward = Utils.FindChild(this.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        coinReward.updateData(rewardList[0]);
        // SpecialChances holds ';'-separated entries of comma fields; each of the first four
        // entries must have at least two fields.
        string[] chanceArr = BaseData.EventTypeBaseMap[14].SpecialChances.Split(new[] { ';' });

        for (int i = 1; i <= 10; i++)
        {
            RewardItem baseRewardItem = Utils.FindChild(transform, "rewardItem" + i).gameObject.AddComponent<RewardItem>();
            if (i <= 4)
            {
                UILabel Txt_labCount = Utils.FindChildByType<UILabel>(baseRewardItem.transform, "labCount");
                Txt_labCount.text = chanceArr[i - 1].Split(new[] { ',' })[1];
            }
            else
            {
                // i - 4 maps slots 5..10 to rewardList entries 1..6, so at least seven Type 14
                // drops are needed.
                baseRewardItem.updateData(rewardList[i - 4]);
            }

        }
    }

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
