/// <summary>
/// Two achievement tab choices with implicit values: all is 0 and notHad is 1.
/// </summary>
public enum AchievementTabEnum
{
    all,
    notHad
}
