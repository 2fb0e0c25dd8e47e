/// <summary>
/// Two user data views with implicit values: self is 0 and other is 1.
/// </summary>
public enum UserDataState
{
    self,
    other
}
