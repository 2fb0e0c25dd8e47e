/// <summary>
/// Type sent with a client error report; every other report passes 0.
/// </summary>
public enum ClientUserErrorType
{
    BASE_ERROR = 0
}
