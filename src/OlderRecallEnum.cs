/// <summary>
/// Four recall tabs with explicit values, recallWelfare 0 through comeBackQuest 3.
/// </summary>
public enum OlderRecallEnum
{
    recallWelfare = 0,
    recallRebate = 1,
    comeBackWelfare = 2,
    comeBackQuest = 3,
}
