/// <summary>
/// Three passport tabs with explicit values, reward 0 through shop 2.
/// </summary>
public enum PassportTabEnum
{
    reward = 0,
    task = 1,
    shop = 2,
}
