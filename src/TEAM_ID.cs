/// <summary>
/// Battle team ids; team 2 is the second camp, as the escape-battle checks compare TeamId with 2.
/// </summary>
public enum TEAM_ID
{
    TEAM_B = 2
}
