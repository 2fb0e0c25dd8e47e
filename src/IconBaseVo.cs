/// <summary>
/// Reads Id, then Name and Des as strings, then CostType, CostTypeId and CostNum as ints; this call
/// order is the record layout.
/// </summary>
public class IconBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public string Des;

	public int CostType;

	public int CostTypeId;

	public int CostNum;

	public IconBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Des = byteArray.readString();
		this.CostType = byteArray.readInt();
		this.CostTypeId = byteArray.readInt();
		this.CostNum = byteArray.readInt();
	}
}
