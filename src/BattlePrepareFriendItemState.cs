/// <summary>
/// Ten friend item states with implicit values, invite 0 through nothing 9.
/// </summary>
public enum BattlePrepareFriendItemState
{
    invite,
    add,
    added,
    agree,
    offline,
    invited,
    recentinvite,
    recentinvited,
    talk,
    nothing

}
