/// <summary>
/// Two reward model states with implicit values: normal is 0 and rank is 1.
/// </summary>
public enum BattleRewardModelState 
{
    normal,
    rank
}
