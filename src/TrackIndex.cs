/// <summary>
/// Spine animation track of attack and skill animations (track 2).
/// </summary>
public enum TrackIndex
{
    ATTACK_TRACK = TrackType.TK_Action
}
