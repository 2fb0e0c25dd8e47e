// Stand-in for the game server's player record: the small in-memory player that login creates from
// the platform username, and what the server reads from it for the login reply and for battles.
using System;
using System.Collections.Generic;
using protocol;

public class GamePlayer
{
    public string uid;
    public string name;
    public int level;
    public int gold;
    public int coin;
    public int diam;
    public bool isNewUser = true;
    /// <summary>The seven-day activity's current day (1..7).</summary>
    public int noviceDay = 1;
    /// <summary>Owned heroes, hero id to its base skin id.</summary>
    public Dictionary<int, int> heroSkins = new Dictionary<int, int>();
    /// <summary>The team request last made (TeamCreate), which a match uses.</summary>
    public TeamCreateRequest team;
    /// <summary>The connection the player is logged in on (null once it closes), for pushes from other players.</summary>
    public System.IO.Stream connection;
    /// <summary>Uids of the player's friends, of those who asked to be its friend, of its recent partners (private chat, newest first) and of the friends it sent coins to.</summary>
    public List<string> friends = new List<string>();
    public List<string> applicants = new List<string>();
    public List<string> recent = new List<string>();
    public List<string> coinSent = new List<string>();
    /// <summary>The official rank, an OfficialBaseVo id (the first row's at the start).</summary>
    public int officialId = 1;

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
        r.commonUser.gold = gold;
        r.commonUser.coin = coin;
        r.commonUser.diam = diam;
        foreach (KeyValuePair<int, int> kv in heroSkins)
        {
            CommonHero hero = new CommonHero();
            hero.HeroId = kv.Key;
            hero.SkinId = kv.Value;
            hero.IsBuy = true;
            r.commonHeroList.Add(hero);
            CommonSkin skin = new CommonSkin();
            skin.SkinId = kv.Value;
            skin.IsBuy = true;
            r.commonSkinList.Add(skin);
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
        isNewUser = false;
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
}
