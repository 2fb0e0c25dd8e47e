/// <summary>
/// Two quick tip counts with implicit values: One is 0 and Ten is 1.
/// </summary>
public enum HeroStarQuickTip 
{
    One,
    Ten
}
