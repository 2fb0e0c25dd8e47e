/// <summary>
/// GameManager.GameState seen by the network loop: play is the running battle.
/// </summary>
public static class BaseState
{
    public const int play = GameState.fighting;
}
