/// <summary>
/// Proxy that opens and closes HeroStarInfoTipView.
/// </summary>
public class HeroStarInfoTipProxy : UIProxy<HeroStarInfoTipView>
{
}
