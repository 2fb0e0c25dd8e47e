/// <summary>
/// Two reward view modes with implicit values: pvp is 0 and pve is 1.
/// </summary>
public enum BattleRewardViewState 
{
    pvp,
    pve
}
