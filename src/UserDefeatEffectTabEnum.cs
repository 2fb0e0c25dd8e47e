/// <summary>
/// Two defeat effect tabs with explicit values: Exclusive is 0 and Common is 1.
/// </summary>
public enum UserDefeatEffectTabEnum
{
    Exclusive = 0,
    Common = 1,
}
