/*
 * Builds one purchasable gift row from an event task: its name, two reward previews, its cost and
 * whether it can still be bought. The value object reads the task and gift tables plus the proxy's
 * per-task progress. The renderer binds child widgets once, then shows either the buy button or
 * the bought marker and sends a take request on click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using protocol;

public class LimitActivityCommonBuyGiftItemVo
{
    public string labName;
    public bool btnBuy;
    public RewardItemVo rewardItemVo;
    public RewardItemVo giftRewardItemVo;
    public BaseCostItemVo baseCostItemVo;

    public int taskId;

    public LimitActivityCommonBuyGiftItemVo(int taskId)
	{
        this.taskId = taskId;

        EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap[taskId];

        // GiftId is parsed as a float and cast to int for the gift-table key, so "301" becomes key
        // 301.
        float GiftId = Utils.ConvertStrToFloat(eventTaskBaseVo.GiftId);

        IList<GiftBaseVo> giftBaseVoArr = BaseData.GiftBaseMap[(int)GiftId];

        // Requires at least two gift entries. Entry 1 is the main reward and entry 0 is the gift
        // reward.
        GiftBaseVo firstGifitBaseVo = giftBaseVoArr[0];
        GiftBaseVo secondGiftBaseVo = giftBaseVoArr[1];

        labName = eventTaskBaseVo.dsc;

        rewardItemVo = new RewardItemVo(
            secondGiftBaseVo.ItemType,
            secondGiftBaseVo.ItemId,
            secondGiftBaseVo.ItemNum);
        giftRewardItemVo = new RewardItemVo(
            firstGifitBaseVo.ItemType,
            firstGifitBaseVo.ItemId,
            firstGifitBaseVo.ItemNum);

        // `btnBuy` stays false, which shows "bought", unless the proxy has progress for this task
        // below its Limit. For example, takeNum 1 with Limit 2 is buyable, and 2 of 2 is not.
        if (Proxy.limitActivityCommonBuyGiftProxy.TaskList.ContainsKey(taskId))
        {
            btnBuy = Proxy.limitActivityCommonBuyGiftProxy.TaskList[taskId].takeNum < BaseData.EventTaskBaseMap[taskId].Limit;
        }


        baseCostItemVo = new BaseCostItemVo(
            eventTaskBaseVo.MonType, eventTaskBaseVo.MonId, eventTaskBaseVo.MonNum, Utils.hexToColor("#027005"));
    }
}

public class LimitActivityCommonBuyGiftItem : BaseItemRender
{
    UILabel labName;
    GameObject btnBuy;
    GameObject bought;
    
    RewardItem rewardItem;
    RewardItem giftRewardItem;
    BaseCostItem baseCostItem;

    bool isInit = false;

    LimitActivityCommonBuyGiftItemVo generalGiftItemVo;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        labName = Utils.FindChildByType<UILabel>(transform, "labName");
        btnBuy = Utils.FindChildByType<GameObject>(transform, "btnBuy");
        rewardItem = Utils.FindChildByType<GameObject>(transform, "rewardItem").AddComponent<RewardItem>();
        giftRewardItem = Utils.FindChildByType<GameObject>(transform, "giftRewardItem").AddComponent<RewardItem>();
        baseCostItem = Utils.FindChildByType<GameObject>(transform, "baseCostItem").AddComponent<BaseCostItem>();
        bought = Utils.FindChildByType<GameObject>(transform, "bought");

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }


    /// <summary>
    /// The cost check reads MonNum from the task table again instead of from the stored cost
    /// object. When enough is held, it sends a take request for the proxy's current activity with 0
    /// as the last argument.
    /// </summary>
    private void onClickBuy(GameObject go)
    {
        BaseCostItemVo temBaseCostItemVo = generalGiftItemVo.baseCostItemVo;
        if (!Proxy.userProxy.costItemEnough(temBaseCostItemVo.itemType, temBaseCostItemVo.itemId, BaseData.EventTaskBaseMap[generalGiftItemVo.taskId].MonNum, true))
        {
            return;
        }

        new EventTaskTakeRqst(Proxy.limitActivityCommonBuyGiftProxy.CurActivty, generalGiftItemVo.taskId, 0).send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        generalGiftItemVo = data as LimitActivityCommonBuyGiftItemVo;
        if (generalGiftItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        baseCostItem.updateData(generalGiftItemVo.baseCostItemVo);


        rewardItem.updateData(generalGiftItemVo.rewardItemVo);
        giftRewardItem.updateData(generalGiftItemVo.giftRewardItemVo);

        // Exactly one of the buy button and the bought marker is visible.
        btnBuy.SetActive(generalGiftItemVo.btnBuy);
        bought.SetActive(!generalGiftItemVo.btnBuy);
        labName.text = generalGiftItemVo.labName;
    }
}
