/// <summary>
/// Two resource path kinds with explicit values: temp is 0 and notTrunk is 1.
/// </summary>
public enum ResPathEnum
{
    temp = 0,
    notTrunk = 1,
}
