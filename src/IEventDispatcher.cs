/// <summary>
/// Declares a record holding a match id and an index, six left and right size constants for
/// brackets, and a dispatcher contract that registers, removes and dispatches handlers keyed by
/// event-type strings.
/// </summary>
public struct GamebleContent
{
    public int matchId;
    public int index;
}

public enum GenBracketEnum
{
    leftLarge,
    rightLarge,
    leftMiddle,
    rightMiddle,
    leftSmall,
    rightSmall,
}

public interface IEventDispatcher {

    void addEventListener(string eventType, VelvitroEvent handler, int priority = 0);
    void removeEventListener(string eventType, VelvitroEvent handler);
    void dispatchEvent(GameEventArgs e);
    void removeAllEvent(IEventDispatcher listener);
}
