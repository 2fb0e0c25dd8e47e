/// <summary>
/// Spine animation track of skill animations (track 2, as the other skills play them).
/// </summary>
public enum AttackAniPriorityEnum
{
    skillAni = TrackType.TK_Action
}
