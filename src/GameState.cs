/// <summary>
/// Values of GameManager.GameState: 0 before the battle, 1 fighting (from startGame), 2 result
/// (from endGame). INIT is the state startGame has just set, which BattleLoadingProxy.enterBattle reads right after
/// it to enter the game once; Inited is the running battle, whose frame rate the camera shows and counts.
/// </summary>
public static class GameState
{
    public const int INIT = 1;
    public const int fighting = 1;
    public const int Inited = 1;
    public const int result = 2;
}
