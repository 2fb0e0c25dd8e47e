/// <summary>
/// JiGuan.curState: 0 while the neutral mechanism is not yet opened (it becomes 1 when a hero
/// opens it).
/// </summary>
public static class JiguanState
{
    public const int NotActive = 0;
}
