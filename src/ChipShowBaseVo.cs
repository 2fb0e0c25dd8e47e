/// <summary>
/// Reads five integers from a ByteArray into Id, ChipId, CostType, CostItemId and CostNum, in that
/// order, one read each.
/// </summary>
public class ChipShowBaseVo : IByteVo 
{
	public int Id;
	public int ChipId;
	public int CostType;
	public int CostItemId;
	public int CostNum;


	public ChipShowBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ChipId = byteArray.readInt();
		 this.CostType = byteArray.readInt();
		 this.CostItemId = byteArray.readInt();
		 this.CostNum = byteArray.readInt();
	}
}
