/// <summary>
/// Contact callbacks, each given a ConcactInfo, for the begin, pre, post and end stages.
/// </summary>
public interface IPhysicsEvent
{
    void onContactBegin(ConcactInfo info);
    void onContactPre(ConcactInfo info);
    void onContactPost(ConcactInfo info);
    void onContactEnd(ConcactInfo info);
}
