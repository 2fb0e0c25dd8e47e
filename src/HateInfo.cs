/// <summary>
/// What a hero remembers of one attacker: the seconds left before the hit no longer counts as an
/// assist. HeroBase.addHate sets it to 5 and updateHate counts it down.
/// </summary>
public class HateInfo
{
    public float hateTime;
}
