/// <summary>
/// Listener priorities of MsgManager.addEventListener (the EventPriority values).
/// </summary>
public enum DispatchOrder
{
    PROXY = EventPriority.PROXY
}
