/*
 * Holds the player's official-rank state and handles three server messages registered in the
 * constructor. The info message sets rank, prestige and the reward flag and opens the view. The
 * promotion message updates the rank, and the reward message applies item updates and shows the
 * rewards. prestigeEnough works out the cost of the next promotion. When something is short, it
 * opens the exchange tip with a diamond price, and that tip's confirm handler sends the promotion
 * request.
 */
using UnityEngine;
using System;
using protocol;

public class OfficialProxy :UIProxy<OfficialView>
{
    public int currentOfficialId;
    public int itemOfficial;
    public int rewardTakeState;
    /// <summary>
    /// selectedOfficialId defaults to the rank after the current one. needPrestige holds the last
    /// cost total computed by prestigeEnough.
    /// </summary>
    public int selectedOfficialId;
    private int needPrestige;

    public OfficialProxy()
    {
        MsgManager.Instance.addEventListener(MSG.OfficialInfo, new VelvitroEvent(onOfficialInfo));
        MsgManager.Instance.addEventListener(MSG.UpOfficial, new VelvitroEvent(onUpOfficial));
        MsgManager.Instance.addEventListener(MSG.OfficialAward, new VelvitroEvent(onOfficialAward));
    }

    private void onOfficialAward(GameEventArgs e)
    {
        Message message = e.data as Message;
        OfficialAwardResponse o = message.response.officialAwardResponse;
        Model.userVo.update(o.commonUpdate);
        Proxy.rewardTipProxy.updateReward(o.commonUpdate);
        Proxy.rewardTipProxy.show();
        // The award is marked as taken, and the current rank's AutoSubPrestige is deducted locally
        // from the owned prestige.
        rewardTakeState = 0;
        Proxy.officialProxy.itemOfficial -= BaseData.OfficialBaseMap[Proxy.officialProxy.currentOfficialId].AutoSubPrestige;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }

    // 升官 响应
    private void onUpOfficial(GameEventArgs e)
    {
        Message message = e.data as Message;
        UpOfficialResponse o = message.response.upOfficialResponse;
        currentOfficialId = o.officialId;
        // Selects the next rank unless the rank id has reached the table's count. With 10 entries,
        // rank 4 selects 5 and rank 10 stays at 10.
        selectedOfficialId = currentOfficialId >= BaseData.OfficialBaseMap.Count ? currentOfficialId : currentOfficialId + 1;
        Model.userVo.update(o.commonUpdate);
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }

    // 官职信息 响应
    private void onOfficialInfo(GameEventArgs e)
    {
        Message message = e.data as Message;
        OfficialInfoResponse o = message.response.officialInfoResponse;
        currentOfficialId = o.officialId;
        itemOfficial = o.itemOffercial;
        rewardTakeState = o.isCanAward;
        UnityEngine.Debug.Log(BaseData.OfficialBaseMap.Count);
        selectedOfficialId = currentOfficialId >= BaseData.OfficialBaseMap.Count ? currentOfficialId : currentOfficialId + 1;
        show();
    }

    public bool prestigeEnough()
    {
        int costPoint = 0;//消耗的威望
        int diamCost = 0;//消耗钻石
        // The range covers only currentOfficialId, so all costs come from the row keyed by the
        // current rank.
        for (int i = currentOfficialId; i < currentOfficialId + 1; i++)
        {
            costPoint = costPoint + BaseData.OfficialBaseMap[i].NeedPrestige;
            if (BaseData.OfficialBaseMap[i].ItemNum > 0)
            {
                CommonItem item = new CommonItem();
                item.ItemType = (ITEM_TYPE)BaseData.OfficialBaseMap[i].ItemType;
                item.ItemId = BaseData.OfficialBaseMap[i].ItemId;

                int currNum = Model.userVo.getItemValue(item);
                // Missing items are priced through ExchangeDiamNum and multiplied by 10, which
                // puts them on the prestige scale. For example, 2 missing at a rate of 3 adds 60.
                if (currNum < BaseData.OfficialBaseMap[i].ItemNum)
                {
                    int lossNum = BaseData.OfficialBaseMap[i].ItemNum - currNum;
                    diamCost = diamCost + ExchangeDiamNum(item, lossNum) * 10;//换算成钻石所需数量
                }
            }
        }
        // When prestige is short, the price covers the prestige gap plus the item cost, divided by
        // 10 and rounded up. Cost 100, items 60 and 70 owned gives ceil(90/10) = 9.
        if (itemOfficial < costPoint)
        {
            var tmp = diamCost > 0 ? "威望与兵符" : "威望";
            Proxy.commonExchangeTipProxy.title = tmp;
            Proxy.commonExchangeTipProxy.diamNum = Math.Ceiling((costPoint + diamCost - itemOfficial) / 10.0);
            Proxy.commonExchangeTipProxy.view.clickOk = onClickDiam;
            Proxy.commonExchangeTipProxy.show();
        }
        else if (diamCost > 0)
        {
            // When prestige is enough but items are missing, only the item part is priced. In the
            // same example that is ceil(60/10) = 6.
            var tmp = "兵符";
            Proxy.commonExchangeTipProxy.title = tmp;
            Proxy.commonExchangeTipProxy.diamNum = Math.Ceiling((diamCost) / 10.0);
            Proxy.commonExchangeTipProxy.view.clickOk = onClickDiamForMilitary;
            Proxy.commonExchangeTipProxy.show();

        }
        // resetItemOfficial later returns owned prestige minus this total.
        needPrestige = costPoint + diamCost;
        // Returns true only when no dialog was opened, meaning prestige covers the cost and no
        // item is missing.
        return itemOfficial >= costPoint && !(diamCost > 0);
    }

    public int resetItemOfficial()
    {
        return itemOfficial - needPrestige;
    }

    public void onClickDiamForMilitary()
    {
        // If costItemEnough reports the tip's diamond price is not held, nothing is sent.
        bool enough = Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, (int)(Proxy.commonExchangeTipProxy.diamNum));
        if (!enough)
        {
            return;
        }
        UpOfficialRqst rqst = new UpOfficialRqst(currentOfficialId + 1,true);
        rqst.send();
    }

    public void onClickDiam()
    {
        bool enough = Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, (int)(Proxy.commonExchangeTipProxy.diamNum));
        if (!enough)
        {
            return;
        }
        // Unlike the item-only path, local prestige is set to zero before the promotion request
        // goes out.
        itemOfficial = 0;
        UpOfficialRqst rqst = new UpOfficialRqst(currentOfficialId + 1,true);
        rqst.send();
    }

    /// <summary>
    /// 兵符兑换钻石
    /// </summary>
    public int ExchangeDiamNum(CommonItem item, int num)
    {
        int total = 0;
        // Only item ids 22, 23 and 24 have a per-unit diamond rate, read from VariableBaseMap
        // entries 30, 31 and 32. Any other id returns 0 and adds nothing to prestigeEnough's
        // diamond cost.
        switch ((int)item.ItemId)
        {
            case 22:
                total = BaseData.VariableBaseMap[30].intValue * num;
                break;
            case 23:
                total = BaseData.VariableBaseMap[31].intValue * num;
                break;
            case 24:
                total = BaseData.VariableBaseMap[32].intValue * num;
                break;
            default:
                total = 0;
                break;
        }
        return total;
    }
}
