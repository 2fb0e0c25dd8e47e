/// <summary>
/// Listener priorities of EventDispatcher (-1, 0 or 1, run in that order); proxies take -1 so
/// their data is updated before the other listeners, at the default 0, read it.
/// </summary>
public static class EventPriority
{
    public const int PROXY = -1;
}
