/// <summary>
/// Holds one integer id, set by the constructor and read or changed through the id property.
/// </summary>
public class ArmyMemberInfo
{
	private int _id;
	
	public ArmyMemberInfo(int id)
	{
		_id = id;
	}
	
	public int id
	{
		get
		{
			return _id;
		}
		
		set
		{
			_id = value;
		}
	}
}
