/// <summary>
/// Carries no data and has only an empty public constructor.
/// </summary>
public class ArmyMemberVo 
{
	public ArmyMemberVo()
	{
	}
}
