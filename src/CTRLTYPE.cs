/// <summary>
/// Input kinds MsgManager tells apart when sending: standing idle (no action, ctrl 0) does not
/// reset the idle timer.
/// </summary>
public enum CTRLTYPE
{
    STAND_IDLE = 0
}
