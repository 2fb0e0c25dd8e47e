/// <summary>
/// Six competition stages with explicit values, UnOpen 0 through FinalResult 5.
/// </summary>
public enum COMPETITIONV2STEP 
{
    UnOpen = 0,
    UnSign = 1,
    UnStart = 2,
    UnStop = 3,
    WaitResult = 4,
    FinalResult = 5
}
