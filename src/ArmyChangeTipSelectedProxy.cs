/// <summary>
/// Binds ArmyChangeTipSelectedView to the generic UIProxy without adding any members.
/// </summary>
public class ArmyChangeTipSelectedProxy : UIProxy<ArmyChangeTipSelectedView>
{
}
