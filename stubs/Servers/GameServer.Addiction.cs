// Stand-in for the game server's anti-addiction part: each account's online seconds of the day, from the data
// file's OnlineDuration entry at its first login of the day on, counted by the clock while it is logged in and kept
// across its logins (OnlineDuration answers them); ChenMiOffline pushed to a regulated account (banshu 1 at the
// sign-in, WebServer) that has not registered once it passes the day's limit (Playtime.json); FCMSet's registration,
// adult when the id card's birth date lies 18 years or more back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LitJson;
using protocol;

public partial class GameServer
{
    /// <summary>The playtime service's data, Playtime.json: the day's limit in seconds and the heartbeat's result (WebServer).</summary>
    public static readonly JsonData playtime = JsonMapper.ToObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Playtime.json")));

    /// <summary>The sign-in's word on an account: held to the day's limit (banshu 1) or not.</summary>
    public void signIn(string ptid, bool regulated)
    {
        login(ptid).regulated = regulated;
    }

    /// <summary>A login: the first of the day starts the day's count at the data file's; the clock counts from now.</summary>
    static void goOnline(GamePlayer player)
    {
        if (player.onlineDay != DateTime.Today)
        {
            player.onlineDay = DateTime.Today;
            player.onlineBefore = PlayerData.Of<OnlineDurationResponse>(MSG.OnlineDuration).onlineDuration;
        }
        player.onlineSince = player.onlineSince ?? DateTimeOffset.UtcNow;
    }

    /// <summary>The connection closed: the login's seconds are kept.</summary>
    static void goOffline(GamePlayer player)
    {
        player.onlineBefore = player.online();
        player.onlineSince = null;
    }

    /// <summary>OnlineDuration: the seconds of the day; past the limit an unregistered regulated player gets ChenMiOffline.</summary>
    static void onlineDuration(GamePlayer player, OnlineDurationResponse r, List<Message> list)
    {
        r.onlineDuration = player.online();
        if (player.regulated && !player.registered && r.onlineDuration >= (int)playtime["limit"])
        {
            list.Add(Replies.Push(MSG.ChenMiOffline));
        }
    }

    /// <summary>
    /// FCMSet: the birth date is the id card's digits 7-14 (18 digits) or 7-12 of 19xx (15 digits); cm 1 for an
    /// adult, 0 for a minor, as ProjectTipProxy reads it; an id without a date stays unregistered (cm 2, the panel).
    /// </summary>
    static void register(GamePlayer player, string idCard, FCMSetResponse r)
    {
        string date = idCard.Length == 18 ? idCard.Substring(6, 8) : idCard.Length == 15 ? "19" + idCard.Substring(6, 6) : string.Empty;
        DateTime born;
        if (!DateTime.TryParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out born))
        {
            r.cm = 2;
            return;
        }
        player.registered = true;
        player.adult = born.AddYears(18) <= DateTime.Today;
        r.cm = player.adult ? 1 : 0;
    }
}

/// <summary>The player's anti-addiction record.</summary>
public partial class GamePlayer
{
    /// <summary>Held to the day's limit (banshu 1 at the sign-in); registered through FCMSet, and as an adult.</summary>
    public bool regulated;
    public bool registered;
    public bool adult;
    /// <summary>The day counted, its online seconds before this login, and since when the player is online (null when not).</summary>
    public DateTime onlineDay;
    public int onlineBefore;
    public DateTimeOffset? onlineSince;

    /// <summary>The online seconds of the day.</summary>
    public int online()
    {
        return onlineBefore + (onlineSince == null ? 0 : (int)(DateTimeOffset.UtcNow - onlineSince.Value).TotalSeconds);
    }
}
