// Stand-in for the game server's offers and in-game purchases: the one-buy, the yuan-star bag, the four-hero pack,
// VIP gifts, VIP funds, the limited-time boxes, the recharge rewards and the daily recharge's awards, paid in
// diamonds and read from the tables the client gets (data/tables), and the offers' end times, which lie ahead of the
// clock. Real money is never taken here: a recharge goes to the billing stand-in and stays unpaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using protocol;

public partial class GameServer
{
    /// <summary>
    /// Fills an offer's or purchase's reply from the tables and the player's purchases, and books the purchase.
    /// </summary>
    static void pay(Message msg, Response reply, GamePlayer player)
    {
        switch (msg.type)
        {
            case MSG.ClientJsonGetLuckRecharge:
                reply.clientJsonGetLuckRechargeResponse.endUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 7 * 86400;
                break;
            case MSG.LuckRechargeRewardTake:   // the claimed reward's diamonds (LuckRechargeRewardItemVo)
                ClientJsonGetLuckRechargeResponse luck = PlayerData.Of<ClientJsonGetLuckRechargeResponse>(MSG.ClientJsonGetLuckRecharge);
                int diamonds = msg.request.luckRechargeRewardTakeRequest.idx == 1 ? luck.reward1 : luck.reward2;
                reply.luckRechargeRewardTakeResponse.commonUpdate = give(player, 0, new List<CommonItem> { item(ITEM_TYPE.DIAM, 0, diamonds) });
                break;
            case MSG.LimitBoxBuy:   // the box's discount price in diamonds for its gift, or a hero box's crystals and cores
                commonLimitBox box = PlayerData.Of<LimitBoxInfoResponse>(MSG.LimitBoxInfo).list.Find(b => b.id == msg.request.limitBoxBuyRequest.id);
                Dictionary<string, string> offer = row("LimitedOfferBoxBaseVo", box.boxId);
                reply.limitBoxBuyResponse.commonUpdate = give(player, int.Parse(offer["DisPrice"]), offer["Type"] == "2"
                    ? new List<CommonItem> { item(ITEM_TYPE.HERO_CRYSTAL, box.extra, int.Parse(offer["HeroCrystal"])), item(ITEM_TYPE.ITEM, 19, int.Parse(offer["NanoCore"])) }
                    : gift(offer["GiftId"]));
                break;
            case MSG.OnePayInfo:
                reply.onePayInfoResponse.num = player.onePayBought ? 0 : reply.onePayInfoResponse.num;
                break;
            case MSG.OnePayBuy:   // 10 diamonds (OneBuyView) for the rewards of VariableBaseVo 88, once
                player.onePayBought = true;
                reply.onePayBuyResponse.commonUpdate = give(player, 10, items(row("VariableBaseVo", 88)["stringValue"]));
                break;
            case MSG.HeroYUANStarBagBuy:   // VariableBaseVo 72: gift, price before, price now
                string[] bag = row("VariableBaseVo", 72)["stringValue"].Split(',');
                reply.heroYUANStarBagBuyResponse.commonUpdate = give(player, int.Parse(bag[2]), gift(bag[0]));
                break;
            case MSG.FourHeroGiftBuy:   // VariableBaseVo 90: gift, -, price; bought, its sale ends (countdown 0)
                string[] pack = row("VariableBaseVo", 90)["stringValue"].Split(',');
                reply.fourHeroGiftBuyResponse.commonUpdate = give(player, int.Parse(pack[2]), gift(pack[0]));
                break;
            case MSG.VipReward:
                VipRewardRequest tier = msg.request.vipRewardRequest;
                player.vipGifts.Add(tier.vipLevel);
                reply.vipRewardResponse.commonUpdate = give(player, 0, gift(row("VIPFelfareBaseVo", tier.vipLevel)[tier.isNormalGift ? "Gift1" : "Gift"]));
                break;
            case MSG.VipStoneInfo:
                reply.vipStoneInfoResponse.commonVipStoneInfoList.AddRange(vipStones(player));
                break;
            case MSG.VipStoneBuy:
                int fund = msg.request.vipStoneBuyRequest.vipStoneLv;
                player.vipStones.Add(fund);
                reply.vipStoneBuyResponse.commonUpdate = give(player, vipStones(player).Find(f => f.commonVipStoneBase.vipStoneLv == fund).commonVipStoneBase.needStone, new List<CommonItem>());
                break;
            case MSG.EveryChargeInfo:
                reply.everyChargeInfoResponse.takeIdList.AddRange(player.chargeTaken);
                break;
            case MSG.EveryChargeAward:
                int award = msg.request.everyChargeAwardRequest.id;
                player.chargeTaken.Add(award);
                reply.everyChargeAwardResponse.info = PlayerData.Of<EveryChargeInfoResponse>(MSG.EveryChargeInfo);
                reply.everyChargeAwardResponse.info.takeIdList.AddRange(player.chargeTaken);
                reply.everyChargeAwardResponse.commonUpdate = give(player, 0, gift(row("EveryChargeActionBaseVo", award)["GiftId"]));
                break;
        }
    }

    /// <summary>
    /// The three VIP funds of VipStoneBaseVo, one per VipStoneLv with its rows as tasks; a bought fund's tasks can be
    /// taken once their progress reaches their parameter (condition 1 login days, 3 level).
    /// </summary>
    static List<CommonVipStoneInfo> vipStones(GamePlayer player)
    {
        List<CommonVipStoneInfo> funds = new List<CommonVipStoneInfo>();
        foreach (Dictionary<string, string> r in rows("VipStoneBaseVo"))
        {
            int lv = int.Parse(r["VipStoneLv"]);
            CommonVipStoneInfo fund = funds.Find(f => f.commonVipStoneBase.vipStoneLv == lv);
            if (fund == null)
            {
                fund = new CommonVipStoneInfo { commonVipStoneBase = new CommonVipStoneBase { vipStoneLv = lv, needVip = int.Parse(r["NeedVip"]), needStone = int.Parse(r["NeedStone"]), state = player.vipStones.Contains(lv) ? 1 : 0 } };
                funds.Add(fund);
            }
            CommonVipStoneTask task = new CommonVipStoneTask { id = int.Parse(r["Id"]), vipStoneLv = lv, condition = int.Parse(r["Condition"]), parameter = int.Parse(r["Parameter"]), rewardStone = int.Parse(r["RewardStone"]) };
            task.progress = task.condition == 3 ? player.level : task.condition == 1 ? 1 : 0;
            task.state = fund.commonVipStoneBase.state == 1 && task.progress >= task.parameter ? EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE : EXCLUSIVE_AWARD_TAKE_TYPE.FORBIDDEN;
            fund.commonVipStoneBase.rewardStone += task.rewardStone;
            fund.commonVipStoneTaskList.Add(task);
        }
        return funds;
    }

    /// <summary>
    /// Takes the diamonds and gives the items (currencies added to the player): the reply's update, the diamonds
    /// as a negative item.
    /// </summary>
    static CommonUpdate give(GamePlayer player, int diamonds, List<CommonItem> items)
    {
        CommonUpdate update = new CommonUpdate();
        if (diamonds > 0)
        {
            update.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.DIAM, ItemNum = -diamonds });
        }
        update.addItemList.AddRange(items);
        foreach (CommonItem item in update.addItemList)
        {
            player.coin += item.ItemType == ITEM_TYPE.COIN ? item.ItemNum : 0;
            player.gold += item.ItemType == ITEM_TYPE.GOLD ? item.ItemNum : 0;
            player.diam += item.ItemType == ITEM_TYPE.DIAM ? item.ItemNum : 0;
        }
        return update;
    }

    /// <summary>The items of a GiftBaseVo gift.</summary>
    static List<CommonItem> gift(string id)
    {
        return giftItems(new[] { id }).ToList();
    }

    /// <summary>The items of a "type,id,count;..." list.</summary>
    static List<CommonItem> items(string list)
    {
        List<CommonItem> items = new List<CommonItem>();
        foreach (string entry in list.Split(';'))
        {
            int[] cells = entry.Split(',').Select(int.Parse).ToArray();
            items.Add(item((ITEM_TYPE)cells[0], cells[1], cells[2]));
        }
        return items;
    }
}
