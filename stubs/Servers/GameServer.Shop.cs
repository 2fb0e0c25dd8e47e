// Part of the game server stand-in: the heroes', medals' and shops' requests. Each spends what the
// in-memory player holds (GamePlayer) at the price the config tables (data/tables) give, and gives
// the goods; a request the player cannot pay gets errcode 1001 (ErrorBaseVo) and changes nothing.
using System;
using System.Collections.Generic;
using System.IO;
using protocol;

public partial class GameServer
{
    /// <summary>The config tables' folder (data/tables), read for prices and goods.</summary>
    public static string tables;
    const string notEnough = "1001";
    static readonly Random draws = new Random(1);

    /// <summary>
    /// The heroes', medals' and shops' requests: spends, gives and fills the reply.
    /// </summary>
    static void shop(Message msg, Response r, GamePlayer p)
    {
        Request q = msg.request;
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        switch (msg.type)
        {
            case MSG.HeroBuy:
                heroBuy(p, r, q.heroBuyRequest, r.heroBuyResponse);
                break;
            case MSG.SkinBuy:
                skinBuy(p, r, q.skinBuyRequest.skinId, r.skinBuyResponse.commonUpdate);
                break;
            case MSG.SkinBuyForFriend:   // paid as a skin bought; the friend's skin is not kept
                pay(p, r, r.skinBuyForFriendResponse.commonUpdate, skinPrice(p, q.skinBuyForFriendRequest.skinId));
                break;
            case MSG.HeroUpgradeStar:
                r.heroUpgradeStarResponse.HeroListUpdate.Add(upStar(p, r, q.heroUpgradeStarRequest.heroId, q.heroUpgradeStarRequest.isUseUniversal, 1, r.heroUpgradeStarResponse.commonUpdate));
                break;
            case MSG.HeroUpgradeStarQuick:
                r.heroUpgradeStarQuickResponse.HeroListUpdate.Add(upStar(p, r, q.heroUpgradeStarQuickRequest.heroId, q.heroUpgradeStarQuickRequest.isUseUniversal, 10, r.heroUpgradeStarQuickResponse.commonUpdate));
                break;
            case MSG.MedalDraw:
                medalDraw(p, r, q.medalDrawRequest.id, r.medalDrawResponse.commonUpdate);
                break;
            case MSG.MedalBuy:
                if (pay(p, r, r.medalBuyResponse.commonUpdate, item(ITEM_TYPE.MEDAL_MONEY, 0, num(row("MedalBaseVo", q.medalBuyRequest.id), "Buy"))))
                {
                    give(p, r.medalBuyResponse.commonUpdate, ITEM_TYPE.MEDAL_ID, q.medalBuyRequest.id, 1);
                }
                break;
            case MSG.MedalSell:
                medalSell(p, r, new List<int> { q.medalSellRequest.medalId }, false, r.medalSellResponse.commonUpdate);
                break;
            case MSG.MedalSellBatch:
                medalSell(p, r, medalsOfLevels(p, q.medalSellBatchRequest.medalLevel), true, r.medalSellBatchResponse.commonUpdate);
                break;
            case MSG.MedalBatchPrice:
                medalPrices(r.medalBatchPriceResponse);
                break;
            case MSG.MedalOpenPage:
                medalOpenPage(p, r, q.medalOpenPageRequest, r.medalOpenPageResponse);
                break;
            case MSG.MedalPageBind:
                p.heroPages[q.medalPageBindRequest.heroId] = q.medalPageBindRequest.pageId;
                r.medalPageBindResponse.heroListUpdate.Add(p.hero(q.medalPageBindRequest.heroId));
                r.medalPageBindResponse.commonMedalPage = medalPage(p, q.medalPageBindRequest.pageId, r.medalPageBindResponse.commonMedalAdornList);
                break;
            case MSG.MedalAdornList:
                r.medalAdornListResponse.commonMedalPage = medalPage(p, p.heroPages.GetValueOrDefault(q.medalAdornListRequest.heroId), r.medalAdornListResponse.commonMedalAdornList);
                break;
            case MSG.MedalAdornBuy:
                medalAdornBuy(p, r, q.medalAdornBuyRequest, r.medalAdornBuyResponse);
                break;
            case MSG.MedalUp:
                r.medalUpResponse.commonMedalAdornList.Add(adorn(p, q.medalUpRequest.page, q.medalUpRequest.adornId, q.medalUpRequest.medalId));
                break;
            case MSG.MedalDown:
                r.medalDownResponse.commonMedalAdornList.Add(adorn(p, q.medalDownRequest.page, q.medalDownRequest.adornId, 0));
                r.medalDownResponse.commonMedalPage = medalPage(p, q.medalDownRequest.page, null);
                break;
            case MSG.MedalAllDown:
                r.medalAllDownResponse.commonMedalPage = medalPage(p, q.medalAllDownRequest.page, null);
                foreach (int adornId in new List<int>(p.medalAdorns[q.medalAllDownRequest.page].Keys))
                {
                    r.medalAllDownResponse.commonMedalAdornList.Add(adorn(p, q.medalAllDownRequest.page, adornId, 0));
                }
                break;
            case MSG.MedalSkillActive:
                // a skill costs 1000 medal money, as MedalSkillTipPanel checks
                if (pay(p, r, r.medalSkillActiveResponse.commonUpdate, item(ITEM_TYPE.MEDAL_MONEY, 0, 1000)))
                {
                    medalPage(p, q.medalSkillActiveRequest.page, null).skillActiveList.Add(q.medalSkillActiveRequest.medalskillId);
                }
                r.medalSkillActiveResponse.commonMedalPage = medalPage(p, q.medalSkillActiveRequest.page, null);
                break;
            case MSG.MedalSkillEquip:
                CommonMedalPage page = medalPage(p, q.medalSkillEquipRequest.page, null);
                // slot 1 is the page's skill, any other its skill2 (MedalPageVo.getSkill)
                page.skill = q.medalSkillEquipRequest.medalSkillPos == 1 ? q.medalSkillEquipRequest.medalskillId : page.skill;
                page.skill2 = q.medalSkillEquipRequest.medalSkillPos != 1 ? q.medalSkillEquipRequest.medalskillId : page.skill2;
                r.medalSkillEquipResponse.commonMedalPage = page;
                break;
            case MSG.StoreBuyInfo:
                bought(p.storeBuys, r.storeBuyInfoResponse.list);
                break;
            case MSG.StoreBuy:
                storeBuy(p, r, q.storeBuyRequest, r.storeBuyResponse.commonUpdate);
                break;
            case MSG.SuiShopBuy:
                suiShopBuy(p, r, q.suiShopBuyRequest.id, r.suiShopBuyResponse.commonUpdate);
                break;
            case MSG.FriendShopInfo:
                bought(p.friendBuys, r.friendShopInfoResponse.list);
                break;
            case MSG.FriendShopBuy:
                friendShopBuy(p, r, q.friendShopBuyRequest, r.friendShopBuyResponse.commonUpdate);
                break;
            case MSG.MysteryStoreInfo:
                mystery(p, r.mysteryStoreInfoResponse.commonMysteryStoreList);
                r.mysteryStoreInfoResponse.dis = p.mysteryDis;
                break;
            case MSG.MysteryStoreDis:
                // the wheel's discounts are 1 to 9 (ShopVo); drawn once
                p.mysteryDis = p.mysteryDis != 0 ? p.mysteryDis : draws.Next(1, 10);
                r.mysteryStoreDisResponse.dis = p.mysteryDis;
                r.mysteryStoreDisResponse.commonMysteryStoreList.AddRange(PlayerData.Of<MysteryStoreInfoResponse>(MSG.MysteryStoreInfo).commonMysteryStoreList);
                mystery(p, r.mysteryStoreDisResponse.commonMysteryStoreList);
                break;
            case MSG.CrystalShopInfo:
                crystalShop(p, now, r.crystalShopInfoResponse.list);
                r.crystalShopInfoResponse.crystalIntegral = p.crystalScore;
                r.crystalShopInfoResponse.nextFreshTimeStamp = p.crystalFresh;
                break;
            case MSG.CrystalShopFresh:
                crystalFresh(p, r, now);
                break;
            case MSG.CrystalShopBuy:
                crystalShopBuy(p, r, q.crystalShopBuyRequest.id, r.crystalShopBuyResponse);
                break;
            case MSG.CrystalDraw:
                crystalDraw(p, r, now, q.crystalDrawRequest.isMulti, r.crystalDrawResponse);
                break;
            case MSG.ChipFuseInfo:
                foreach (KeyValuePair<int, int> kv in p.chipLuck)
                {
                    r.chipFuseInfoResponse.list.Add(new CommonSpecialDrop { id = kv.Key, value = kv.Value });
                }
                break;
            case MSG.ChipFuseConvert:
                chipFuse(p, r, q.chipFuseConvertRequest, r.chipFuseConvertResponse);
                break;
            case MSG.ClientJsonGetHeroBattle:
                // the hero battles run from a day ago to a week ahead, dated "yyyy|MM|dd" on the client's clock (UTC+8)
                foreach (CommonHeroBattle battle in r.clientJsonGetHeroBattleResponse.list)
                {
                    battle.StartTime = DataPacker.clientToday.AddDays(-1).ToString("yyyy|MM|dd");
                    battle.EndTime = DataPacker.clientToday.AddDays(7).ToString("yyyy|MM|dd");
                }
                break;
            case MSG.HeroBattleInfo:
                r.heroBattleInfoResponse.takeRewardIdList.AddRange(p.heroBattleTaken);
                break;
            case MSG.HeroBattleReward:   // the award's gift (HeroBattleAwardBaseVo), taken once
                p.heroBattleTaken.Add(q.heroBattleRewardRequest.id);
                r.heroBattleRewardResponse.commonUpdate = give(p, 0, gift(row("HeroBattleAwardBaseVo", q.heroBattleRewardRequest.id)["Gift"]));
                break;
        }
    }

    static void heroBuy(GamePlayer p, Response r, HeroBuyRequest q, HeroBuyResponse reply)
    {
        Dictionary<string, string> hero = row("HeroBaseVo", q.heroId);
        int price = q.itemType == ITEM_TYPE.COIN ? num(hero, "Silver") : q.itemType == ITEM_TYPE.GOLD ? num(hero, "Gold") : mysteryPrice(p, ITEM_TYPE.HERO, q.heroId, num(hero, "DiamDis"));
        if (pay(p, r, reply.commonUpdate, item(q.itemType, 0, price)))
        {
            give(p, reply.commonUpdate, ITEM_TYPE.HERO, q.heroId, 1);
            reply.heroListUpdate.Add(p.hero(q.heroId));
        }
    }

    /// <summary>A skin bought with diamonds.</summary>
    static void skinBuy(GamePlayer p, Response r, int skinId, CommonUpdate update)
    {
        if (pay(p, r, update, skinPrice(p, skinId)))
        {
            give(p, update, ITEM_TYPE.SKIN, skinId, 1);
        }
    }

    /// <summary>A skin's price in diamonds (SkinIdBaseVo Num1, or the mystery shop's).</summary>
    static CommonItem skinPrice(GamePlayer p, int skinId)
    {
        return item(ITEM_TYPE.DIAM, 0, mysteryPrice(p, ITEM_TYPE.SKIN, skinId, num(row("SkinIdBaseVo", skinId), "Num1")));
    }

    /// <summary>
    /// Up to levels stars, each for the next level's cost (HeroStarBaseVo): the hero's crystals, then
    /// universal ones if allowed, item 19 and coins. Returns the hero as it stands after.
    /// </summary>
    static CommonHero upStar(GamePlayer p, Response r, int heroId, bool universal, int levels, CommonUpdate update)
    {
        int star;
        p.heroStars.TryGetValue(heroId, out star);
        for (int i = 0; i < levels && star < 50; i++)
        {
            Dictionary<string, string> cost = row("HeroStarBaseVo", star + 1);
            int own = Math.Min(p.held(ITEM_TYPE.HERO_CRYSTAL, heroId), num(cost, "HeroSui"));
            int other = universal ? num(cost, "HeroSui") - own : 0;
            if (!pay(p, i == 0 ? r : null, update, item(ITEM_TYPE.HERO_CRYSTAL, heroId, num(cost, "HeroSui") - other), item(ITEM_TYPE.HERO_CRYSTAL, 0, other),
                     item(ITEM_TYPE.ITEM, 19, num(cost, "ActNum")), item(ITEM_TYPE.COIN, 0, num(cost, "Silver"))))
            {
                break;
            }
            p.heroStars[heroId] = ++star;
        }
        return p.hero(heroId);
    }

    /// <summary>A medal draw (MedalGetBaseVo): its cost, medal money and one medal.</summary>
    static void medalDraw(GamePlayer p, Response r, int id, CommonUpdate update)
    {
        Dictionary<string, string> draw = row("MedalGetBaseVo", id);
        ITEM_TYPE cost = num(draw, "MType") == 1 ? ITEM_TYPE.GRAIN : num(draw, "MType") == 2 ? ITEM_TYPE.CRYSTAL : ITEM_TYPE.DIAMOND;
        if (pay(p, r, update, item(cost, 0, num(draw, "Num"))))
        {
            List<Dictionary<string, string>> medals = rows("MedalBaseVo");
            give(p, update, ITEM_TYPE.MEDAL_MONEY, 0, num(draw, "XNum"));
            give(p, update, ITEM_TYPE.MEDAL_ID, num(medals[draws.Next(medals.Count)], "Id"), 1);
        }
    }

    /// <summary>One of a medal, or (all) every one held of each, for medal money (MedalBaseVo Sell).</summary>
    static void medalSell(GamePlayer p, Response r, List<int> medals, bool all, CommonUpdate update)
    {
        int money = 0;
        List<CommonItem> sold = new List<CommonItem>();
        foreach (int id in medals)
        {
            int count = all ? p.held(ITEM_TYPE.MEDAL_ID, id) : 1;
            sold.Add(item(ITEM_TYPE.MEDAL_ID, id, count));
            money += count * num(row("MedalBaseVo", id), "Sell");
        }
        if (pay(p, r, update, sold.ToArray()))
        {
            give(p, update, ITEM_TYPE.MEDAL_MONEY, 0, money);
        }
    }

    /// <summary>The medals held whose level (MedalBaseVo Lv) is among levels.</summary>
    static List<int> medalsOfLevels(GamePlayer p, List<int> levels)
    {
        List<int> medals = new List<int>();
        foreach (Dictionary<string, string> medal in rows("MedalBaseVo"))
        {
            if (levels.Contains(num(medal, "Lv")) && p.held(ITEM_TYPE.MEDAL_ID, num(medal, "Id")) > 0)
            {
                medals.Add(num(medal, "Id"));
            }
        }
        return medals;
    }

    /// <summary>A medal's selling price per level, from the first medal of that level.</summary>
    static void medalPrices(MedalBatchPriceResponse reply)
    {
        foreach (Dictionary<string, string> medal in rows("MedalBaseVo"))
        {
            if (!reply.medalBatchPrice.Exists(e => e.key == num(medal, "Lv")))
            {
                reply.medalBatchPrice.Add(new MedalBatchPriceResponse.MedalBatchPriceEntry { key = num(medal, "Lv"), value = num(medal, "Sell") });
            }
        }
    }

    /// <summary>
    /// A new medal page for the hero (paid as VariableBaseVo 25 says: diamonds|coins), bound to it.
    /// </summary>
    static void medalOpenPage(GamePlayer p, Response r, MedalOpenPageRequest q, MedalOpenPageResponse reply)
    {
        string[] prices = row("VariableBaseVo", 25)["stringValue"].Split('|');
        if (pay(p, r, reply.commonUpdate, item(q.itemType, 0, int.Parse(prices[q.itemType == ITEM_TYPE.DIAM ? 0 : 1]))))
        {
            int pageId = 1;
            while (p.medalPages.ContainsKey(pageId) || PlayerData.Of<LoginResponse>(MSG.Login).commonMedalPageList.Exists(g => g.page == pageId))
            {
                pageId++;
            }
            p.heroPages[q.heroId] = pageId;
            reply.commonMedalPage = medalPage(p, pageId, reply.commonMedalAdornList);
            reply.heroListUpdate.Add(p.hero(q.heroId));
            reply.commonMedalUser = new CommonMedalUser { openPage = p.medalPages.Count, curPage = pageId };
        }
    }

    /// <summary>A medal slot bought (MedalAdornBaseVo: Num in coins or gold, Diam in diamonds), empty.</summary>
    static void medalAdornBuy(GamePlayer p, Response r, MedalAdornBuyRequest q, MedalAdornBuyResponse reply)
    {
        Dictionary<string, string> slot = row("MedalAdornBaseVo", q.adornId);
        if (pay(p, r, reply.commonUpdate, item(q.itemType, 0, num(slot, q.itemType == ITEM_TYPE.DIAM ? "Diam" : "Num"))))
        {
            reply.commonMedalAdornList.Add(adorn(p, q.page, q.adornId, 0));
        }
    }

    /// <summary>
    /// A medal page (made on first use, named as the data file's login names it); its slots are
    /// added to adorns when given. Page 0 (none) gives null.
    /// </summary>
    static CommonMedalPage medalPage(GamePlayer p, int pageId, List<CommonMedalAdorn> adorns)
    {
        if (pageId == 0)
        {
            return null;
        }
        if (!p.medalPages.ContainsKey(pageId))
        {
            p.medalPages[pageId] = PlayerData.Of<LoginResponse>(MSG.Login).commonMedalPageList.Find(g => g.page == pageId) ?? new CommonMedalPage { page = pageId, name = "勋章页" + pageId };
            p.medalAdorns[pageId] = new Dictionary<int, int>();
        }
        foreach (KeyValuePair<int, int> kv in p.medalAdorns[pageId])
        {
            adorns?.Add(new CommonMedalAdorn { page = pageId, adornId = kv.Key, equipMedal = kv.Value });
        }
        return p.medalPages[pageId];
    }

    /// <summary>Puts a medal in a page's slot (0 empties it); returns the slot.</summary>
    static CommonMedalAdorn adorn(GamePlayer p, int pageId, int adornId, int medalId)
    {
        medalPage(p, pageId, null);
        p.medalAdorns[pageId][adornId] = medalId;
        return new CommonMedalAdorn { page = pageId, adornId = adornId, equipMedal = medalId };
    }

    /// <summary>A prop shop buy (StoreBaseVo), paid in the currency asked at its price in it.</summary>
    static void storeBuy(GamePlayer p, Response r, StoreBuyRequest q, CommonUpdate update)
    {
        Dictionary<string, string> goods = row("StoreBaseVo", q.id);
        string price = q.itemType == ITEM_TYPE.COIN ? "Silver1" : q.itemType == ITEM_TYPE.GOLD ? "Gold1" : "Diam1";
        if (pay(p, r, update, item(q.itemType, 0, num(goods, price) * q.num)))
        {
            give(p, update, (ITEM_TYPE)num(goods, "ItemType"), num(goods, "ItemId"), num(goods, "ItemNum") * q.num);
            p.storeBuys[q.id] = p.storeBuys.GetValueOrDefault(q.id) + q.num;
        }
    }

    /// <summary>A piece shop buy: the entry of the data file's piece shop list, paid in its pieces.</summary>
    static void suiShopBuy(GamePlayer p, Response r, int id, CommonUpdate update)
    {
        CommonSuiShop goods = PlayerData.Of<ClientJsonGetSuiShopResponse>(MSG.ClientJsonGetSuiShop).list.Find(s => s.Id == id);
        if (pay(p, r, update, item(ITEM_TYPE.SUIPIAN, goods.ItemId, goods.ItemNum)))
        {
            give(p, update, (ITEM_TYPE)goods.Type, goods.TypeId, 1);
        }
    }

    /// <summary>A friend shop buy (FriendShopBaseVo), paid in friend points (item 35).</summary>
    static void friendShopBuy(GamePlayer p, Response r, FriendShopBuyRequest q, CommonUpdate update)
    {
        Dictionary<string, string> goods = row("FriendShopBaseVo", q.id);
        if (pay(p, r, update, item(ITEM_TYPE.ITEM, 35, num(goods, "Price") * q.num)))
        {
            give(p, update, (ITEM_TYPE)num(goods, "Type"), num(goods, "TypeId"), num(goods, "ItemNum") * q.num);
            p.friendBuys[q.id] = p.friendBuys.GetValueOrDefault(q.id) + q.num;
        }
    }

    /// <summary>The mystery shop's goods at the player's discount: dis tenths of the full diamond price.</summary>
    static void mystery(GamePlayer p, List<CommonMysteryStore> goods)
    {
        foreach (CommonMysteryStore g in goods)
        {
            g.price = fullPrice(g.itemType, g.itemId) * p.mysteryDis / 10;
        }
    }

    static int fullPrice(ITEM_TYPE type, int id)
    {
        return type == ITEM_TYPE.HERO ? num(row("HeroBaseVo", id), "Diam") : num(row("SkinIdBaseVo", id), "Num");
    }

    /// <summary>The diamond price: the mystery shop's once its discount is drawn and lower.</summary>
    static int mysteryPrice(GamePlayer p, ITEM_TYPE type, int id, int price)
    {
        bool inMystery = PlayerData.Of<MysteryStoreInfoResponse>(MSG.MysteryStoreInfo).commonMysteryStoreList.Exists(g => g.itemType == type && g.itemId == id);
        return inMystery && p.mysteryDis != 0 ? Math.Min(price, fullPrice(type, id) * p.mysteryDis / 10) : price;
    }

    /// <summary>The crystal shop's goods (CrystalShopBaseVo) with those bought; refreshed when its time has come.</summary>
    static void crystalShop(GamePlayer p, long now, List<CommonCrystal> list)
    {
        if (p.crystalFresh <= now)
        {
            p.crystalBought.Clear();
            p.crystalFresh = now + 6 * 3600;
        }
        foreach (Dictionary<string, string> goods in rows("CrystalShopBaseVo"))
        {
            list.Add(new CommonCrystal { Id = num(goods, "Id"), IsBuy = p.crystalBought.Contains(num(goods, "Id")) ? 1 : 0 });
        }
    }

    /// <summary>A paid refresh, at the price VariableBaseVo 43 gives as type:id:count.</summary>
    static void crystalFresh(GamePlayer p, Response r, long now)
    {
        string[] cost = row("VariableBaseVo", 43)["stringValue"].Split(':');
        if (pay(p, r, r.crystalShopFreshResponse.commonUpdate, item((ITEM_TYPE)int.Parse(cost[0]), int.Parse(cost[1]), int.Parse(cost[2]))))
        {
            p.crystalFresh = now;
            crystalShop(p, now, r.crystalShopFreshResponse.list);
            r.crystalShopFreshResponse.nextFreshTimeStamp = p.crystalFresh;
        }
    }

    static void crystalShopBuy(GamePlayer p, Response r, int id, CrystalShopBuyResponse reply)
    {
        Dictionary<string, string> goods = row("CrystalShopBaseVo", id);
        ITEM_TYPE currency = num(goods, "PriceType") == 1 ? ITEM_TYPE.COIN : num(goods, "PriceType") == 2 ? ITEM_TYPE.GOLD : ITEM_TYPE.DIAM;
        if (!p.crystalBought.Contains(id) && pay(p, r, reply.commonUpdate, item(currency, 0, num(goods, "Price"))))
        {
            give(p, reply.commonUpdate, (ITEM_TYPE)num(goods, "ItemType"), num(goods, "ItemId"), num(goods, "ItemNum"));
            p.crystalBought.Add(id);
        }
        reply.crystalIntegral = p.crystalScore;
    }

    /// <summary>
    /// One draw (or ten) from CrystalBaseVo by weight Pr: the single draw is free once
    /// VariableBaseVo 27's hours have passed since the last free one, else it costs item 20 as
    /// DrawCostItemVo says (10, ten draws 88). Each draw adds a crystal point.
    /// </summary>
    static void crystalDraw(GamePlayer p, Response r, long now, bool multi, CrystalDrawResponse reply)
    {
        bool free = !multi && p.crystalDrawFree + num(row("VariableBaseVo", 27), "intValue") * 3600 <= now;
        if (free || pay(p, r, reply.commonUpdate, item(ITEM_TYPE.ITEM, 20, multi ? 88 : 10)))
        {
            List<Dictionary<string, string>> pool = rows("CrystalBaseVo");
            int total = 0;
            pool.ForEach(c => total += num(c, "Pr"));
            for (int i = 0; i < (multi ? 10 : 1); i++)
            {
                int pick = draws.Next(total);
                Dictionary<string, string> got = pool.Find(c => (pick -= num(c, "Pr")) < 0);
                give(p, reply.commonUpdate, (ITEM_TYPE)num(got, "Type"), num(got, "TypeId"), num(got, "Num"));
                p.crystalScore++;
            }
            p.crystalDrawFree = free ? now : p.crystalDrawFree;
        }
        reply.crystalDrawFreeUnix = p.crystalDrawFree;
    }

    /// <summary>
    /// A fusion (ChipFuseBaseVo) times over: its pieces and its cost; each gives a piece of the next
    /// tier. Ids above 8 are the special fusions, which fill the luck meter of the tier (ChipId).
    /// </summary>
    static void chipFuse(GamePlayer p, Response r, ChipFuseConvertRequest q, ChipFuseConvertResponse reply)
    {
        Dictionary<string, string> fuse = row("ChipFuseBaseVo", q.id);
        int chip = num(fuse, "ChipId");
        // the special fusions cost tickets (item 200) as ChipMixShopLayer checks, the others the row's cost
        CommonItem cost = q.id > 8 ? item(ITEM_TYPE.ITEM, 200, num(fuse, "CostNum1")) : item((ITEM_TYPE)num(fuse, "CostType"), num(fuse, "CostItemId"), num(fuse, "CostNum1"));
        cost.ItemNum *= q.times;
        if (pay(p, r, reply.commonUpdate, item(ITEM_TYPE.SUIPIAN, chip, num(fuse, "CostNum") * q.times), cost))
        {
            give(p, reply.commonUpdate, ITEM_TYPE.SUIPIAN, chip % 8 + 1, q.times);
            if (q.id > 8)
            {
                p.chipLuck[chip] = p.chipLuck.GetValueOrDefault(chip) + num(fuse, "Luck") * q.times;
                reply.specialDrop = new CommonSpecialDrop { id = chip, value = p.chipLuck[chip] };
            }
        }
    }

    static void bought(Dictionary<int, int> counts, List<CommonShop> list)
    {
        foreach (KeyValuePair<int, int> kv in counts)
        {
            list.Add(new CommonShop { id = kv.Key, buyNum = kv.Value });
        }
    }

    static CommonItem item(ITEM_TYPE type, int id, int num)
    {
        return new CommonItem { ItemType = type, ItemId = id, ItemNum = num };
    }

    /// <summary>
    /// Takes the costs from the player, all or none, and puts the counts left in the update's final
    /// list; when it holds less, the reply (if given) gets errcode 1001 and false is returned.
    /// </summary>
    static bool pay(GamePlayer p, Response r, CommonUpdate update, params CommonItem[] costs)
    {
        foreach (CommonItem cost in costs)
        {
            if (p.held(cost.ItemType, cost.ItemId) < cost.ItemNum)
            {
                if (r != null)
                {
                    r.errcode = notEnough;
                }
                return false;
            }
        }
        foreach (CommonItem cost in costs)
        {
            if (cost.ItemNum > 0)
            {
                update.itemList.Add(item(cost.ItemType, cost.ItemId, p.add(cost.ItemType, cost.ItemId, -cost.ItemNum)));
            }
        }
        return true;
    }

    /// <summary>Gives the player an item: a hero (with its base skin) or skin becomes its own, anything else is counted.</summary>
    static void give(GamePlayer p, CommonUpdate update, ITEM_TYPE type, int id, int count)
    {
        if (type == ITEM_TYPE.HERO)
        {
            p.heroSkins[id] = baseSkins()[id];
            update.addItemList.Add(item(ITEM_TYPE.SKIN, p.heroSkins[id], 1));
        }
        else if (type == ITEM_TYPE.SKIN)
        {
            p.skins.Add(id);
        }
        else
        {
            p.add(type, id, count);
        }
        update.addItemList.Add(item(type, id, count));
    }

    /// <summary>Every hero of the SkinId table, hero id to its base skin (Quality -1), in the table's order.</summary>
    internal static Dictionary<int, int> baseSkins()
    {
        Dictionary<int, int> skins = new Dictionary<int, int>();
        rows("SkinIdBaseVo").FindAll(s => s["Quality"] == "-1").ForEach(s => skins[num(s, "HeroId")] = num(s, "Id"));
        return skins;
    }

    /// <summary>Row id of a config table, column name to cell.</summary>
    internal static Dictionary<string, string> row(string table, int id)
    {
        return rows(table).Find(cells => cells["Id"] == id.ToString());
    }

    /// <summary>The rows of a config table (data/tables/&lt;table&gt;.txt) as the client gets them, column name to cell.</summary>
    static List<Dictionary<string, string>> rows(string table)
    {
        string[] lines = DataPacker.tableLines(Path.Combine(tables, table + ".txt"));
        string[] columns = lines[0].Split('\t');
        List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            string[] cells = lines[i].Split('\t');
            Dictionary<string, string> cellsByName = new Dictionary<string, string>();
            for (int c = 0; c < columns.Length; c++)
            {
                cellsByName[columns[c].Split(':')[0]] = c < cells.Length ? cells[c] : "";
            }
            list.Add(cellsByName);
        }
        return list;
    }

    static int num(Dictionary<string, string> cells, string column)
    {
        return int.Parse(cells[column]);
    }
}

/// <summary>What the player has bought and drawn in the shops.</summary>
public partial class GamePlayer
{
    /// <summary>Buys per prop shop and friend shop id.</summary>
    public Dictionary<int, int> storeBuys = new Dictionary<int, int>();
    public Dictionary<int, int> friendBuys = new Dictionary<int, int>();
    /// <summary>The mystery shop's discount drawn (1-9), 0 before the draw.</summary>
    public int mysteryDis;
    /// <summary>The crystal shop: goods bought since its refresh, the next refresh, the points.</summary>
    public List<int> crystalBought = new List<int>();
    public long crystalFresh;
    public int crystalScore;
    /// <summary>When the last free crystal draw was.</summary>
    public long crystalDrawFree;
    /// <summary>Luck per fusion tier (ChipFuseBaseVo ChipId).</summary>
    public Dictionary<int, int> chipLuck = new Dictionary<int, int>();
    /// <summary>Medal pages, their slots (slot id to the medal in it, 0 for none) and the page bound to each hero.</summary>
    public Dictionary<int, CommonMedalPage> medalPages = new Dictionary<int, CommonMedalPage>();
    public Dictionary<int, Dictionary<int, int>> medalAdorns = new Dictionary<int, Dictionary<int, int>>();
    public Dictionary<int, int> heroPages = new Dictionary<int, int>();
}
