/// <summary>
/// Type column of the fight show tool table; 2 is the defeat effect.
/// </summary>
public enum UserICType
{
    DefeatEffect = 2
}
