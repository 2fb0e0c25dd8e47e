// Stand-in for one battle on the battle server: its users, where each stands in the select and
// loading steps, and the frames relayed so far (kept for BattleFrameList after a reconnect). A ban/pick battle
// goes through its steps: each side bans one hero, each side picks, then all get ready; robots act at once.
using System.Collections.Generic;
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
    /// After the players of the step acted: the next step where a player acts; robots act at once (a side of
    /// robots bans the first hero nobody has, picks the hero it came with).
    /// </summary>
    public void next()
    {
        confirmed.Clear();
        if (step >= 0 && current.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK)
        {
            users.FindAll(u => u.isRobot && u.tId == current.tId).ForEach(u => u.status = BATTLE_STATUS.SEL_SKIN);
        }
        step++;
        while (step < steps.Count - 1 && turn().Count == 0)
        {
            if (current.banPickStatus == BATTLE_BAN_PICK_STATUS.BAN)
            {
                int hero = 1;
                while (users.Exists(u => u.heroId == hero) || banned.ContainsValue(hero))
                {
                    hero++;
                }
                banned[current.tId] = hero;
            }
            else
            {
                users.FindAll(u => u.tId == current.tId).ForEach(u => u.status = BATTLE_STATUS.SEL_SKIN);
            }
            step++;
        }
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
