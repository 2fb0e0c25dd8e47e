// Stand-in for the game server's limited-time activities: each player's activity items (from the data file's
// login items on) and taken tasks; EventDataInfo carries the items and tasks of the asked activity, EventDraw
// spends the activity's draw item for one of its drops, EventTaskTake gives the task's gift (an exchange task
// spends its price). The activity rows come from the event tables of the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using protocol;

public partial class GameServer
{
    /// <summary>A player's activity state: items held (type, id to count), tasks taken, draws made.</summary>
    class EventState
    {
        public Dictionary<(ITEM_TYPE, int), int> items = new Dictionary<(ITEM_TYPE, int), int>();
        public Dictionary<int, int> taken = new Dictionary<int, int>();
        public Dictionary<FEATURE_TIME_KEY, int> draws = new Dictionary<FEATURE_TIME_KEY, int>();
        /// <summary>The chessboard square the piece stands on (ChessboardDrawBaseVo id).</summary>
        public int square = 1;
        /// <summary>The hero lottery's spins and the chessboard's rolls made.</summary>
        public int spins, rolls;
        /// <summary>Astrology: free tries left; the drops of the round in play.</summary>
        public int freeTries = 1;
        public List<CommonItemDrop> round = new List<CommonItemDrop>();
        /// <summary>The arrow draw's prizes shot (NoPutBackLotteryBaseVo ids).</summary>
        public List<int> shot = new List<int>();
        /// <summary>The hourly red packets opened.</summary>
        public int packets;
    }

    readonly Dictionary<GamePlayer, EventState> eventStates = new Dictionary<GamePlayer, EventState>();

    EventState eventState(GamePlayer player)
    {
        lock (eventStates)
        {
            if (!eventStates.TryGetValue(player, out EventState state))
            {
                state = new EventState { items = player.items };   // the items the player holds
                eventStates.Add(player, state);
            }
            return state;
        }
    }

    /// <summary>The item a table row gives, from its type, id and count columns.</summary>
    static CommonItem item(Dictionary<string, string> row, string count = "ItemNum", string type = "ItemType", string id = "ItemId")
    {
        return new CommonItem { ItemType = (ITEM_TYPE)num(row, type), ItemId = num(row, id), ItemNum = num(row, count) };
    }

    /// <summary>The items of the gifts (GiftBaseVo rows of each id).</summary>
    static IEnumerable<CommonItem> giftItems(IEnumerable<string> gifts)
    {
        return gifts.SelectMany(gift => rows("GiftBaseVo").Where(g => g["Id"] == gift)).Select(row => item(row));
    }

    /// <summary>The activity's event type rows (EventTypeBaseVo param is its key), by id.</summary>
    static List<Dictionary<string, string>> eventTypes(FEATURE_TIME_KEY key)
    {
        return rows("EventTypeBaseVo").Where(r => num(r, "param") == (int)key).OrderBy(r => num(r, "Id")).ToList();
    }

    /// <summary>The draw item of an event type: the first "type,id,count" of its Item.</summary>
    static CommonItem drawItem(Dictionary<string, string> eventType)
    {
        return items(eventType["Item"])[0];
    }

    /// <summary>
    /// The replies' specialValue after some draws: a progress value; for XIAO_YAO_YOU the board's cell (of 24, one a
    /// drop) the last draw landed on, a draw moving one cell, as the drops are given in turn.
    /// </summary>
    static int specialValue(FEATURE_TIME_KEY key, int draws)
    {
        return key == FEATURE_TIME_KEY.XIAO_YAO_YOU ? (draws + 23) % 24 : draws * 10;
    }

    CommonItem held(EventState state, ITEM_TYPE type, int id)
    {
        state.items.TryGetValue((type, id), out int count);
        return item(type, id, count);
    }

    /// <summary>Spends a count of an item, its count left in the update; false, spending nothing, when fewer are held.</summary>
    bool spend(EventState state, ITEM_TYPE type, int id, int count, CommonUpdate update)
    {
        CommonItem have = held(state, type, id);
        if (have.ItemNum < count)
        {
            return false;
        }
        have.ItemNum -= count;
        state.items[(type, id)] = have.ItemNum;
        update.itemList.Add(have);
        return true;
    }

    void eventDataInfo(GamePlayer player, EventDataInfoRequest asked, EventDataInfoResponse reply)
    {
        EventState state = eventState(player);
        reply.featureTimeKey = asked.featureTimeKey;
        foreach (Dictionary<string, string> type in eventTypes(asked.featureTimeKey))
        {
            CommonItem draw = drawItem(type);
            if (!reply.commonItemList.Any(i => i.ItemType == draw.ItemType && i.ItemId == draw.ItemId))
            {
                reply.commonItemList.Add(held(state, draw.ItemType, draw.ItemId));
            }
            foreach (Dictionary<string, string> task in rows("EventTaskBaseVo").Where(t => t["EventId"] == type["Id"]))
            {
                // every task done as often as its limit allows: the player can take each
                int id = num(task, "Id");
                state.taken.TryGetValue(id, out int taken);
                reply.list.Add(new CommonEventTask { id = id, conNum = num(task, "ConNum") * Math.Max(1, num(task, "Limit")), takeNum = taken });
            }
        }
        state.draws.TryGetValue(asked.featureTimeKey, out int draws);
        reply.specialValue = specialValue(asked.featureTimeKey, draws);
    }

    void eventDraw(GamePlayer player, EventDrawRequest asked, EventDrawResponse reply)
    {
        EventState state = eventState(player);
        // the track whose drops the client asks for (dropType), else the activity's first
        Dictionary<string, string> type = eventTypes(asked.featureTimeKey).FirstOrDefault(t => asked.dropType == 0 || num(t, "DropType") == asked.dropType);
        if (type == null)
        {
            return;
        }
        int times = asked.multi ? 10 : 1;
        CommonItem price = drawItem(type);
        if (!spend(state, price.ItemType, price.ItemId, price.ItemNum * times, reply.commonUpdate))
        {
            return;
        }
        // the activity's drops in turn, draw after draw
        int dropType = num(type, "DropType") != 0 ? num(type, "DropType") : num(type, "Id");
        List<Dictionary<string, string>> drops = rows("DropBaseVo").Where(d => num(d, "Type") == dropType).OrderBy(d => num(d, "Id")).ToList();
        state.draws.TryGetValue(asked.featureTimeKey, out int draws);
        for (int i = 0; i < times && drops.Count > 0; i++)
        {
            Dictionary<string, string> drop = drops[(draws + i) % drops.Count];
            reply.drawId = num(drop, "Id");
            reply.commonUpdate.addItemList.Add(item(drop, "ItemNumMin"));
        }
        state.draws[asked.featureTimeKey] = draws + times;
        reply.specialValue = specialValue(asked.featureTimeKey, draws + times);
        gain(state, reply.commonUpdate.addItemList);
    }

    void eventTaskTake(GamePlayer player, EventTaskTakeRequest asked, EventTaskTakeResponse reply)
    {
        EventState state = eventState(player);
        Dictionary<string, string> task = row("EventTaskBaseVo", asked.taskId);
        if (task == null)
        {
            return;
        }
        if (eventTypes(asked.featureTimeKey).Any(t => num(t, "MonNum") == asked.taskId))
        {
            // the activity's exchange: the task's price is spent
            if (!spend(state, (ITEM_TYPE)num(task, "MonType"), num(task, "MonId"), num(task, "MonNum"), reply.commonUpdate))
            {
                return;
            }
        }
        state.taken.TryGetValue(asked.taskId, out int taken);
        state.taken[asked.taskId] = taken + 1;
        string gifts = asked.SelectGiftId != 0 ? asked.SelectGiftId.ToString() : task["GiftId"];
        reply.commonUpdate.addItemList.AddRange(giftItems(gifts.Split(',')));
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>
    /// The hero lottery: each spin spends VariableBaseVo 16's count of item 12 and wins the tab's cells in turn (the
    /// cells HeroLotteryInfo lists, each item 1).
    /// </summary>
    void heroLottery(GamePlayer player, HeroLotteryRewardRequest asked, HeroLotteryRewardResponse reply)
    {
        EventState state = eventState(player);
        int price = num(row("VariableBaseVo", 16), "intValue") * asked.multi;
        if (!spend(state, ITEM_TYPE.ITEM, 12, price, reply.commonUpdate))
        {
            return;
        }
        for (int i = 0; i < asked.multi; i++)
        {
            reply.idList.Add(state.spins++ % 12 + (asked.lotteryType == LOTTERY_TYPE.DRAW_HERO ? 1 : 13));
            reply.commonUpdate.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.ITEM, ItemId = 1, ItemNum = 1 });
        }
        reply.value = state.spins;
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>
    /// The chessboard: the piece's square, and the dice gifts (ChessboardDiceBaseVo) each ready to take.
    /// </summary>
    void chessboardInfo(GamePlayer player, ChessboardDiceInfoResponse reply)
    {
        EventState state = eventState(player);
        reply.chessboardId = state.square;
        foreach (Dictionary<string, string> gift in rows("ChessboardDiceBaseVo"))
        {
            int id = num(gift, "Id");
            reply.list.Add(new CommonChessboardDiceInfo { Id = id, GainNum = 1, IsTake = state.taken.ContainsKey(id) });
        }
    }

    /// <summary>A roll spends a die and moves the piece one to six squares, giving the square's reward.</summary>
    void chessboardRoll(GamePlayer player, ChessboardDiceDoResponse reply)
    {
        EventState state = eventState(player);
        if (!spend(state, ITEM_TYPE.CHESSBOARD_DICE, 0, 1, reply.commonUpdate))
        {
            return;
        }
        List<Dictionary<string, string>> squares = rows("ChessboardDrawBaseVo");
        state.square = (state.square - 1 + state.rolls++ % 6 + 1) % squares.Count + 1;
        Dictionary<string, string> square = squares.First(r => num(r, "Id") == state.square);
        reply.chessboardId = state.square;
        reply.commonUpdate.addItemList.Add(item(square, "RewardNum", "RewardType", "RewardId"));
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>A dice gift taken: its dice.</summary>
    void chessboardGift(GamePlayer player, ChessboardDiceAwardRequest asked, ChessboardDiceAwardResponse reply)
    {
        EventState state = eventState(player);
        Dictionary<string, string> gift = row("ChessboardDiceBaseVo", asked.id);
        if (gift == null || state.taken.ContainsKey(asked.id))
        {
            return;
        }
        state.taken[asked.id] = 1;
        reply.commonUpdate.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.CHESSBOARD_DICE, ItemId = 0, ItemNum = num(gift, "DiceNum") });
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>Astrology: the free tries left, the next free try an hour ahead.</summary>
    void astrologyInfo(GamePlayer player, AstrologyInfoResponse reply)
    {
        reply.FreeTimes = eventState(player).freeTries;
        reply.NextResetTimeUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
    }

    /// <summary>
    /// Astrology: a round (Confirm 0) spends a free try or VariableBaseVo 96's count of item 11 and deals three normal
    /// drops of the star board (DropBaseVo type 20000); its end (Confirm 1 or 2) gives their items.
    /// </summary>
    void astrologyAward(GamePlayer player, AstrologyAwardRequest asked, AstrologyAwardResponse reply)
    {
        EventState state = eventState(player);
        if (asked.Confirm != 0)
        {
            reply.commonUpdate.addItemList.AddRange(state.round.Select(d => d.Item));
            state.round.Clear();
            gain(state, reply.commonUpdate.addItemList);
        }
        else if (state.freeTries > 0)
        {
            state.freeTries--;
        }
        else
        {
            int price = int.Parse(row("VariableBaseVo", 96)["stringValue"].Split(',')[0]);
            if (!spend(state, ITEM_TYPE.ITEM, 11, price, reply.commonUpdate))
            {
                return;
            }
        }
        if (asked.Confirm == 0)
        {
            state.round = rows("DropBaseVo").Where(d => d["Type"] == "20000" && d["IsSpecial"] == "0").Take(3)
                .Select(d => new CommonItemDrop { DropId = num(d, "Id"), Item = item(d, "ItemNumMin") }).ToList();
            reply.commonAstrologyInfo.ItemList.AddRange(state.round);
        }
        reply.FreeTimes = state.freeTries;
        reply.NextResetTimeUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
    }

    /// <summary>Astrology's exchange: the AstrologyBaseVo row's price for its item.</summary>
    void astrologyExchange(GamePlayer player, AstrologyExchangeRequest asked, AstrologyExchangeResponse reply)
    {
        EventState state = eventState(player);
        Dictionary<string, string> row = GameServer.row("AstrologyBaseVo", asked.AstrologyId);
        if (row == null)
        {
            return;
        }
        if (!spend(state, (ITEM_TYPE)num(row, "CostType"), num(row, "Num"), num(row, "CostNum"), reply.commonUpdate))
        {
            return;
        }
        reply.commonUpdate.addItemList.Add(item(row));
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>The arrow draw: the prizes of the current group (0) not shot yet.</summary>
    void arrowInfo(GamePlayer player, ArrowDrawInfoResponse reply)
    {
        EventState state = eventState(player);
        reply.idList.AddRange(rows("NoPutBackLotteryBaseVo").Where(r => r["Group"] == "0").Select(r => num(r, "Id")).Where(id => !state.shot.Contains(id)));
    }

    /// <summary>An arrow spends the next draw's cost (NoPutBackCostBaseVo) of item 40 and wins the next prize left.</summary>
    void arrowDraw(GamePlayer player, ArrowDrawResponse reply)
    {
        EventState state = eventState(player);
        ArrowDrawInfoResponse left = new ArrowDrawInfoResponse();
        arrowInfo(player, left);
        Dictionary<string, string> cost = row("NoPutBackCostBaseVo", state.shot.Count + 1);
        if (left.idList.Count == 0 || cost == null || !spend(state, ITEM_TYPE.ITEM, 40, num(cost, "Cost"), reply.commonUpdate))
        {
            return;
        }
        Dictionary<string, string> prize = row("NoPutBackLotteryBaseVo", left.idList[0]);
        state.shot.Add(left.idList[0]);
        reply.lotteryId = left.idList[0];
        reply.commonUpdate.addItemList.Add(item(prize));
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>
    /// The hourly red packet's window (the login's HOURLY_ACTIVITY ext): VariableBaseVo 94 with this hour and the next
    /// as its opening hours, each open the whole hour, so the packet opens now (the client reads times as UTC+8).
    /// </summary>
    void hourlyWindow(LoginResponse login)
    {
        if (!File.Exists(Path.Combine(tables, "VariableBaseVo.txt")))
        {
            return;   // a server started without the tables: the client reads the window from its own
        }
        int hour = DateTimeOffset.FromUnixTimeSeconds(login.now).ToOffset(TimeSpan.FromHours(8)).Hour;
        string[] parts = row("VariableBaseVo", 94)["stringValue"].Split(';');
        parts[0] = hour + "," + (hour + 1);
        parts[1] = "60";
        login.commonFeatureTimeList.First(f => f.id == FEATURE_TIME_KEY.HOURLY_ACTIVITY).ext = string.Join(";", parts);
    }

    /// <summary>The hourly red packet: one opened gives VariableBaseVo 94's gift (its last part).</summary>
    void hourlyAward(GamePlayer player, HourlyActivityAwardResponse reply)
    {
        EventState state = eventState(player);
        string gift = row("VariableBaseVo", 94)["stringValue"].Split(';').Last();
        reply.commonUpdate.addItemList.AddRange(giftItems(new[] { gift }));
        reply.awardTimes = ++state.packets;
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>The hero lottery's exclusive exchange: the ExclusiveExchangeBaseVo row's item for its cost in item 43.</summary>
    void exclusiveExchange(GamePlayer player, HeroExclusiveExchangeRequest asked, HeroExclusiveExchangeResponse reply)
    {
        EventState state = eventState(player);
        Dictionary<string, string> row = GameServer.row("ExclusiveExchangeBaseVo", asked.id);
        if (row == null || !spend(state, ITEM_TYPE.ITEM, 43, num(row, "ExchangeCost"), reply.commonUpdate))
        {
            return;
        }
        reply.commonUpdate.addItemList.Add(item(row));
        gain(state, reply.commonUpdate.addItemList);
    }

    /// <summary>Items given count towards the player's activity items.</summary>
    void gain(EventState state, List<CommonItem> given)
    {
        foreach (CommonItem item in given)
        {
            state.items.TryGetValue((item.ItemType, item.ItemId), out int count);
            state.items[(item.ItemType, item.ItemId)] = count + item.ItemNum;
        }
    }
}
