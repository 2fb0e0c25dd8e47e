// Stand-in for the game server's season pass: each player's pass (term, level, grade, experience, the levels whose
// awards are taken) from the data file's PassportInfo on, the season ending a month from now; levels bought at
// their prices and the levels' awards (PassportLvBaseVo rows of the term's season), the promotion at variable 77's
// price, the pass shop (PassportShopBaseVo, paid in item 38) and the pass tasks (PassportTaskBaseVo).
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;

public partial class GameServer
{
    /// <summary>
    /// The season pass's requests: the pass, a level bought, the promotion, the levels' awards, the shop and the tasks.
    /// </summary>
    static void passport(Message msg, Response r, GamePlayer p)
    {
        Request q = msg.request;
        PassportInfoResponse pass = p.passport ??= PlayerData.Of<PassportInfoResponse>(MSG.PassportInfo);
        switch (msg.type)
        {
            case MSG.PassportInfo:
                pass.endTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 30 * 86400;
                r.passportInfoResponse = pass;
                break;
            case MSG.PassportBuyLevel:
                List<Dictionary<string, string>> levels = passLevels(pass, 0).Where(l => num(l, "Lv") > pass.lv && num(l, "Lv") <= pass.lv + q.passportBuyLevelRequest.num).ToList();
                if (pay(p, r, r.passportBuyLevelResponse.commonUpdate, item(ITEM_TYPE.DIAM, 0, levels.Sum(l => num(l, "Price")))))
                {
                    pass.lv += levels.Count;
                }
                r.passportBuyLevelResponse.newLevel = pass.lv;
                break;
            case MSG.PassportPromotion:
                if (pay(p, r, r.passportPromotionResponse.commonUpdate, item(ITEM_TYPE.DIAM, 0, int.Parse(row("VariableBaseVo", 77)["stringValue"].Split(',')[pass.grade]))))
                {
                    pass.grade++;
                }
                r.passportPromotionResponse.newLevel = pass.lv;
                r.passportPromotionResponse.newGrade = pass.grade;
                break;
            case MSG.PassportLvAwardQuickGet:   // every level reached and not taken, of each grade the player owns
                PassportLvAwardQuickGetResponse got = r.passportLvAwardQuickGetResponse;
                foreach (IGrouping<(int, int), Dictionary<string, string>> award in passLevels(pass, 0).Where(l => num(l, "Lv") > pass.awardNormal && num(l, "Lv") <= pass.lv)
                    .Concat(passLevels(pass, 1).Where(l => pass.grade >= 1 && num(l, "Lv") > pass.awardGood && num(l, "Lv") <= pass.lv))
                    .GroupBy(l => (num(l, "ItemType"), num(l, "ItemId"))))   // one entry an item, its count held after it too
                {
                    give(p, got.commonUpdate, (ITEM_TYPE)award.Key.Item1, award.Key.Item2, award.Sum(l => num(l, "ItemNum")));
                    got.commonUpdate.itemList.Add(item((ITEM_TYPE)award.Key.Item1, award.Key.Item2, p.held((ITEM_TYPE)award.Key.Item1, award.Key.Item2)));
                }
                pass.awardNormal = pass.lv;
                pass.awardGood = pass.grade >= 1 ? pass.lv : pass.awardGood;
                got.awardNormal = pass.awardNormal;
                got.awardGood = pass.awardGood;
                got.awardPerfect = pass.awardPerfect;
                break;
            case MSG.PassportShopInfo:
                foreach (KeyValuePair<int, int> kv in p.passportBuys)
                {
                    r.passportShopInfoResponse.list.Add(new CommonPassportShop { id = kv.Key, buyNum = kv.Value });
                }
                break;
            case MSG.PassportShopBuy:
                PassportShopBuyRequest buy = q.passportShopBuyRequest;
                Dictionary<string, string> goods = row("PassportShopBaseVo", buy.id);
                if (pay(p, r, r.passportShopBuyResponse.commonUpdate, item(ITEM_TYPE.ITEM, 38, num(goods, "Price") * buy.num)))
                {
                    give(p, r.passportShopBuyResponse.commonUpdate, (ITEM_TYPE)num(goods, "ItemType"), num(goods, "ItemId"), num(goods, "ItemNum") * buy.num);
                    r.passportShopBuyResponse.commonUpdate.itemList.Add(item((ITEM_TYPE)num(goods, "ItemType"), num(goods, "ItemId"), p.held((ITEM_TYPE)num(goods, "ItemType"), num(goods, "ItemId"))));
                    p.passportBuys[buy.id] = p.passportBuys.GetValueOrDefault(buy.id) + buy.num;
                }
                break;
            case MSG.PassportTaskList:   // each task one step along
                foreach (Dictionary<string, string> task in rows("PassportTaskBaseVo"))
                {
                    r.passportTaskListResponse.list.Add(new CommonPassportTask { id = num(task, "Id"), progress = num(task, "ConditionNum") / 3 });
                }
                r.passportTaskListResponse.weekAddExp = pass.exp;
                break;
        }
    }

    /// <summary>The levels of a grade in the pass's season (PassportLvBaseVo ChangeSeason is (termId + 1) % 2).</summary>
    static IEnumerable<Dictionary<string, string>> passLevels(PassportInfoResponse pass, int grade)
    {
        return rows("PassportLvBaseVo").Where(l => num(l, "Grade") == grade && num(l, "ChangeSeason") == (pass.termId + 1) % 2);
    }
}

/// <summary>The player's season pass.</summary>
public partial class GamePlayer
{
    /// <summary>The pass as PassportInfo answers it (made from the data file's entry on the first pass request).</summary>
    public PassportInfoResponse passport;
    /// <summary>Pass shop buys per PassportShopBaseVo id.</summary>
    public Dictionary<int, int> passportBuys = new Dictionary<int, int>();
}
