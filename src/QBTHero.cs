/// <summary>
/// A HeroController subclass that adds one public boolean field.
/// </summary>
public class QBTHero : HeroController
{ 
    public bool bSelfInnerRainbow;

    public QBTHero()
    {
    }
}
