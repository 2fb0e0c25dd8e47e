/// <summary>
/// Data holder whose label becomes the test item's GameObject name.
/// </summary>
public class WrapContentTestItemVo
{
	public string labName;
	
	public WrapContentTestItemVo(string labName)
	{
		this.labName = labName;
	}
}
