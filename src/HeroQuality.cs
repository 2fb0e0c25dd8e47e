/// <summary>
/// Quality column of the skin table; -1 is the hero's own base skin.
/// </summary>
public enum HeroQuality
{
    BASE = -1
}
