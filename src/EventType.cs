/// <summary>
/// Type column of the novice event table; BaseData groups the Sign rows by day.
/// </summary>
public enum EventType
{
    Sign = 1
}
