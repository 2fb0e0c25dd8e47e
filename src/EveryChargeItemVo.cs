/*
 * Builds one recharge tier row from config and from EveryChargeProxy's stored info response. That
 * response must already be set.
 */
using System.Collections.Generic;

public class EveryChargeItemVo  {

    public string labCharge;
    public string labTitle;
    public bool btnGet;
    public bool btnCharge;
    public bool geted;

    public int id;
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    public EveryChargeItemVo(int id)
    {
        this.id = id;
        var EveryChargeActionBaseVo = BaseData.EveryChargeActionBaseMap[id];
        var infoRes = Proxy.everyChargeProxy.everyChargeInfoResponse;
        int charge = infoRes.rechargeNum;
        int needCharge = EveryChargeActionBaseVo.ConNum;

        labTitle = EveryChargeActionBaseVo.Intro;
        // The count is green once the target is met and pink before; for example, 50 of 100 shows
        // a pink "50/100".
        labCharge = string.Format("[065196]已充值：[-][{0}]{1}/{2}[-]",
                    charge >= needCharge ? "24a800":"f3178e", charge, needCharge);
        // Exactly one flag is true: charge while under the target, geted when met and already
        // taken, otherwise get.
        btnCharge = charge < needCharge;
        geted = charge >= needCharge && infoRes.takeIdList.Contains(id);
        btnGet = charge >= needCharge && !infoRes.takeIdList.Contains(id);
        // 奖励
        rewardList.Clear();
        var giftList = BaseData.GiftBaseMap[EveryChargeActionBaseVo.GiftId];
        foreach (var g in giftList)
        {
            var item = new protocol.CommonItem();
            item.ItemType = (protocol.ITEM_TYPE)g.ItemType;
            item.ItemId = g.ItemId;
            item.ItemNum = g.ItemNum;
            rewardList.Add(new RewardItemVo(item));
        }

    }
}
