// Stand-in for one battle on the battle server: its users, where each stands in the select and
// loading steps, and the frames relayed so far (kept for BattleFrameList after a reconnect).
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

    public Battle(long id, List<TeamBattleUser> members)
    {
        this.id = id;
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
    }

    public BattleUser user(string uid)
    {
        return users.Find(u => u.uid == uid);
    }

    /// <summary>
    /// Whether every player (robots aside) has reached the given set.
    /// </summary>
    public bool all(ICollection<string> uids)
    {
        foreach (BattleUser u in users)
        {
            if (!u.isRobot && !uids.Contains(u.uid))
            {
                return false;
            }
        }
        return true;
    }
}
