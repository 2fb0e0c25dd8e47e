// Stand-in for the game server's player record: the small in-memory player that login creates from
// the platform username, and what the server reads from it for the login reply and for battles.
using System;
using System.Collections.Generic;
using protocol;

public partial class GamePlayer
{
    public string uid;
    public string name;
    public int level;
    public int exp;
    const int maxLevel = 30;
    public int gold;
    public int coin;
    public int diam;
    public int medalMoney;
    /// <summary>The other items held, medals among them: (type, id) to count.</summary>
    public Dictionary<(ITEM_TYPE, int), int> items = new Dictionary<(ITEM_TYPE, int), int>();
    /// <summary>Skins bought besides the heroes' base skins.</summary>
    public List<int> skins = new List<int>();
    /// <summary>Star level per owned hero (0 when absent).</summary>
    public Dictionary<int, int> heroStars = new Dictionary<int, int>();
    public bool isNewUser = true;
    /// <summary>The seven-day activity's current day (1..7).</summary>
    public int noviceDay = 1;
    /// <summary>Owned heroes, hero id to its base skin id.</summary>
    public Dictionary<int, int> heroSkins = new Dictionary<int, int>();
    /// <summary>The team request last made (TeamCreate), which a match uses.</summary>
    public TeamCreateRequest team;
    /// <summary>Bought or taken: the one-buy, VIP gifts (tiers), VIP funds (levels), daily-recharge awards and hero battle awards (ids).</summary>
    public bool onePayBought;
    public HashSet<int> vipGifts = new HashSet<int>();
    public HashSet<int> vipStones = new HashSet<int>();
    public List<int> chargeTaken = new List<int>();
    public List<int> heroBattleTaken = new List<int>();
    /// <summary>The connection the player is logged in on (null once it closes), for pushes from other players.</summary>
    public System.IO.Stream connection;
    /// <summary>Uids of the player's friends, of those who asked to be its friend, of its recent partners (private chat, newest first) and of the friends it sent coins to.</summary>
    public List<string> friends = new List<string>();
    public List<string> applicants = new List<string>();
    public List<string> recent = new List<string>();
    public List<string> coinSent = new List<string>();
    /// <summary>The official rank, an OfficialBaseVo id (the first row's at the start).</summary>
    public int officialId = 1;
    /// <summary>PvE awards taken today, alone and in a team (of three a day).</summary>
    public int[] pveTaken = new int[2];
    /// <summary>The tournament: its award taken, the bets on its final.</summary>
    public bool competitionAwarded;
    public List<CompetitionBetInfo> bets = new List<CompetitionBetInfo>();

    public GamePlayer(string ptid, Dictionary<int, int> heroSkins)
    {
        uid = ptid;
        name = "玩家" + ptid;
        // the level and currencies the data file's login gives
        CommonUser start = PlayerData.Of<LoginResponse>(MSG.Login).commonUser;
        level = start.level;
        gold = start.gold;
        coin = start.coin;
        diam = start.diam;
        medalMoney = start.medalMoney;
        LoginResponse held = PlayerData.Of<LoginResponse>(MSG.Login);
        foreach (CommonItem item in held.commonItemList)
        {
            add(item.ItemType, item.ItemId, item.ItemNum);
        }
        foreach (CommonMedal medal in held.commonMedalList)
        {
            add(ITEM_TYPE.MEDAL_ID, medal.medalId, medal.medalNum);
        }
        foreach (KeyValuePair<int, int> kv in heroSkins)
        {
            this.heroSkins[kv.Key] = kv.Value;
        }
    }

    public void fillLogin(LoginResponse r)
    {
        r.uid = uid;
        r.isNewUser = isNewUser;
        r.now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        r.commonUser.name = name;
        r.commonUser.level = level;
        r.commonUser.exp = exp;
        r.commonUser.gold = gold;
        r.commonUser.coin = coin;
        r.commonUser.diam = diam;
        r.commonUser.medalMoney = medalMoney;
        foreach (KeyValuePair<int, int> kv in heroSkins)
        {
            r.commonHeroList.Add(hero(kv.Key));
            CommonSkin skin = new CommonSkin();
            skin.SkinId = kv.Value;
            skin.IsBuy = true;
            r.commonSkinList.Add(skin);
        }
        foreach (int id in skins)
        {
            r.commonSkinList.Add(new CommonSkin { SkinId = id, IsBuy = true });
        }
        r.commonItemList.Clear();
        r.commonMedalList.Clear();
        foreach (KeyValuePair<(ITEM_TYPE, int), int> kv in items)
        {
            if (kv.Key.Item1 == ITEM_TYPE.MEDAL_ID)
            {
                r.commonMedalList.Add(new CommonMedal { medalId = kv.Key.Item2, medalNum = kv.Value });
            }
            else
            {
                r.commonItemList.Add(new CommonItem { ItemType = kv.Key.Item1, ItemId = kv.Key.Item2, ItemNum = kv.Value });
            }
        }
        // every feature open now: from a day ago to a week ahead (unix seconds, as TimeProxy reads them)
        foreach (FEATURE_TIME_KEY key in Enum.GetValues(typeof(FEATURE_TIME_KEY)))
        {
            if (key != FEATURE_TIME_KEY.FEATURE_TIME_NONE)
            {
                r.commonFeatureTimeList.Add(new CommonFeatureTime { id = key, beginTime = r.now - 86400, endTime = r.now + 7 * 86400 });
            }
        }
        r.eventNoviceActiveDay = noviceDay;
        r.crystalDrawFreeUnix = crystalDrawFree;
        isNewUser = false;
    }

    /// <summary>Sends a push to the connection the player is logged in on, if any.</summary>
    public void send(Message msg)
    {
        System.IO.Stream c = connection;
        if (c != null)
        {
            GameServer.send(c, msg);
        }
    }

    /// <summary>
    /// An owned hero as the client holds it: its base skin, star level and medal page.
    /// </summary>
    public CommonHero hero(int heroId)
    {
        int star;
        heroStars.TryGetValue(heroId, out star);
        return new CommonHero { HeroId = heroId, SkinId = heroSkins[heroId], IsBuy = true, StarLevel = star, MedalPage = heroPages.GetValueOrDefault(heroId) };
    }

    /// <summary>
    /// How many of an item the player holds, currencies included.
    /// </summary>
    public int held(ITEM_TYPE type, int id)
    {
        switch (type)
        {
            case ITEM_TYPE.COIN: return coin;
            case ITEM_TYPE.GOLD: return gold;
            case ITEM_TYPE.DIAM: return diam;
            case ITEM_TYPE.MEDAL_MONEY: return medalMoney;
        }
        int num;
        items.TryGetValue((type, id), out num);
        return num;
    }

    /// <summary>
    /// Adds num of an item (a negative num takes it); returns the count now held.
    /// </summary>
    public int add(ITEM_TYPE type, int id, int num)
    {
        switch (type)
        {
            case ITEM_TYPE.COIN: return coin += num;
            case ITEM_TYPE.GOLD: return gold += num;
            case ITEM_TYPE.DIAM: return diam += num;
            case ITEM_TYPE.MEDAL_MONEY: return medalMoney += num;
        }
        return items[(type, id)] = held(type, id) + num;
    }

    /// <summary>
    /// This player as a member of a matched battle, with the first owned hero.
    /// </summary>
    public TeamBattleUser battleUser(int tId, int pos)
    {
        TeamBattleUser user = new TeamBattleUser();
        user.uid = uid;
        user.tId = tId;
        user.pos = pos;
        user.battleData = new BattleData();
        user.battleData.name = name;
        user.battleData.level = level;
        foreach (KeyValuePair<int, int> kv in heroSkins)
        {
            user.battleData.heroId = kv.Key;
            user.battleData.skinId = kv.Value;
            break;
        }
        return user;
    }

    /// <summary>
    /// A battle's gains: experience (a level up at 100 a level, as ExpBaseVo's rows) and coins, more for a win; the
    /// reply carries them and the player's level after them.
    /// </summary>
    public void battleEnd(BattleEndRequest end, BattleEndResponse r)
    {
        r.addExp = end.isWin ? 60 : 30;
        r.addCoin = end.isWin ? 100 : 50;
        coin += r.addCoin;
        exp += r.addExp;
        while (level < maxLevel && exp >= level * 100)
        {
            exp -= level * 100;
            level++;
        }
        r.userLevelUpdate = new CommonUserLevel { level = level, exp = exp };
        r.commonUpdate.itemList.Add(new CommonItem { ItemType = ITEM_TYPE.COIN, ItemId = 0, ItemNum = coin });
    }
}
