/// <summary>
/// UI proxy for LuckyBagSendTipView that adds nothing to its UIProxy base.
/// </summary>
public class LuckyBagSendTipProxy : UIProxy<LuckyBagSendTipView>
{

}
