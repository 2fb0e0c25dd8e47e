// Stand-in for one battle on the battle server: its users, where each stands in the select and
// loading steps, and the frames relayed so far (kept for BattleFrameList after a reconnect). A ban/pick battle
// goes through its steps: each side bans one hero, each side picks, then all get ready; robots act at once. A step's
// bans and picks are kept as the BAN_ / PICK_ switches of their users (with the hero's skin) for everyone; a step
// taken stays a moment before the next.
using System.Collections.Generic;
using System.Linq;
using protocol;

public class Battle
{
    /// <summary>Frames per second; each frame is two client steps at 60 steps a second.</summary>
    public const int FrameRate = 30;

    public readonly long id;
    public readonly List<BattleUser> users = new List<BattleUser>();
    public readonly Dictionary<string, BattlePeer> peers = new Dictionary<string, BattlePeer>();
    public readonly HashSet<string> confirmed = new HashSet<string>();
    public readonly Dictionary<string, int> loading = new Dictionary<string, int>();
    public readonly HashSet<string> ended = new HashSet<string>();
    public BATTLE_STATUS status = BATTLE_STATUS.SEL;
    public readonly List<BattleSyncResponse> frames = new List<BattleSyncResponse>();
    public readonly List<BattleMsg> inputs = new List<BattleMsg>();
    public double nextFrameAt;
    public bool finished;
    public readonly bool banPick;
    /// <summary>The ban/pick steps, in order; step is the current one.</summary>
    public readonly List<CommonBanPickStep> steps = new List<CommonBanPickStep>();
    public int step;
    /// <summary>Side to the hero it banned.</summary>
    public readonly Dictionary<int, int> banned = new Dictionary<int, int>();
    /// <summary>The switches of the bans and picks taken in the current step.</summary>
    public readonly List<BattleBanPickSwitchResponse> switches = new List<BattleBanPickSwitchResponse>();
    /// <summary>A step once taken stays this long (ms) before the next, so that everyone sees its takes.</summary>
    public const int TakenMs = 2000;
    /// <summary>When the taken step moves on (server clock, ms).</summary>
    public double nextStepAt = double.MaxValue;

    public Battle(long id, List<TeamBattleUser> members, bool banPick)
    {
        this.id = id;
        this.banPick = banPick;
        foreach (TeamBattleUser member in members)
        {
            BattleUser user = new BattleUser();
            user.uid = member.uid;
            user.tId = member.tId;
            user.pos = member.pos;
            user.isRobot = member.isRobot;
            user.heroId = member.battleData.heroId;
            user.skinId = member.battleData.skinId;
            users.Add(user);
        }
        foreach (BATTLE_BAN_PICK_STATUS status in new[] { BATTLE_BAN_PICK_STATUS.BAN, BATTLE_BAN_PICK_STATUS.PICK })
        {
            for (int tId = 1; tId <= 2; tId++)
            {
                CommonBanPickStep s = new CommonBanPickStep { banPickStatus = status, tId = tId };
                foreach (BattleUser u in users)
                {
                    if (u.tId == tId && (status == BATTLE_BAN_PICK_STATUS.PICK || s.posList.Count == 0))
                    {
                        s.posList.Add(u.pos);
                    }
                }
                steps.Add(s);
            }
        }
        steps.Add(new CommonBanPickStep { banPickStatus = BATTLE_BAN_PICK_STATUS.PER_READY });
    }

    public CommonBanPickStep current { get { return steps[step]; } }

    /// <summary>The players (robots aside) whose turn the current step is: every player when all get ready.</summary>
    public List<string> turn()
    {
        List<string> uids = new List<string>();
        foreach (BattleUser u in users)
        {
            if (!u.isRobot && u.tId != 3 && (current.banPickStatus == BATTLE_BAN_PICK_STATUS.PER_READY || (u.tId == current.tId && current.posList.Contains(u.pos))))
            {
                uids.Add(u.uid);
            }
        }
        return uids;
    }

    /// <summary>
    /// The next step; robots act in it at once (a side of robots bans the first hero of the data not banned that
    /// nobody has, if any; robots pick the hero they came with). Whether the step is taken (no player acts in it).
    /// </summary>
    public bool next()
    {
        confirmed.Clear();
        switches.Clear();
        step++;
        if (current.banPickStatus == BATTLE_BAN_PICK_STATUS.BAN && turn().Count == 0)
        {
            ban(users.Find(u => u.tId == current.tId && u.pos == current.posList[0]), GameServer.baseSkins().Keys
                .Where(hero => !banned.ContainsValue(hero)).OrderBy(hero => users.Exists(u => u.heroId == hero)).First());
        }
        else if (current.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK)
        {
            users.FindAll(u => u.isRobot && u.tId == current.tId).ForEach(pick);
        }
        return current.banPickStatus != BATTLE_BAN_PICK_STATUS.PER_READY && turn().Count == 0;
    }

    /// <summary>The user bans the hero for its side.</summary>
    public void ban(BattleUser user, int heroId)
    {
        banned[user.tId] = heroId;
        switched(user, BAN_PICK_SWITCH_TYPE.BAN_, GameServer.baseSkins()[heroId]);
    }

    /// <summary>The user takes the hero and skin it holds.</summary>
    public void pick(BattleUser user)
    {
        user.status = BATTLE_STATUS.SEL_SKIN;
        switched(user, BAN_PICK_SWITCH_TYPE.PICK_, user.skinId);
    }

    void switched(BattleUser user, BAN_PICK_SWITCH_TYPE type, int skinId)
    {
        switches.Add(new BattleBanPickSwitchResponse { uid = user.uid, switchType = type, switchSkinId = skinId });
    }

    public BattleUser user(string uid)
    {
        return users.Find(u => u.uid == uid);
    }

    /// <summary>
    /// Whether every player (robots aside) has reached the given set.
    /// </summary>
    public bool all(ICollection<string> uids, bool observers = true)
    {
        foreach (BattleUser u in users)
        {
            if (!u.isRobot && (observers || u.tId != 3) && !uids.Contains(u.uid))
            {
                return false;
            }
        }
        return true;
    }
}
