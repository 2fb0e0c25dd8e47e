/// <summary>
/// Fills Id and Cost from two readInt calls, in that order.
/// </summary>
public class NoPutBackCostBaseVo : IByteVo
{
	public int Id;

	public int Cost;

	public NoPutBackCostBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Cost = byteArray.readInt();
	}
}
