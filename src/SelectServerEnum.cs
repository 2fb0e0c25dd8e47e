/// <summary>
/// Three server list markers with explicit values, tend 0 through fire 2.
/// </summary>
public enum SelectServerEnum
{
    tend = 0,
    normal = 1,
    fire = 2,
}
