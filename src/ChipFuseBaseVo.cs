/// <summary>
/// Fills one record from a ByteArray by reading nine integers in declaration order: Id, ChipId,
/// CostNum, DropId, CostType, CostItemId, CostNum1, Luck and LuckSum. CostNum and CostNum1 are
/// separate reads at different positions in the stream.
/// </summary>
public class ChipFuseBaseVo : IByteVo 
{
	public int Id;
	public int ChipId;
	public int CostNum;
	public int DropId;
	public int CostType;
	public int CostItemId;
	public int CostNum1;
	public int Luck;
	public int LuckSum;


	public ChipFuseBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ChipId = byteArray.readInt();
		 this.CostNum = byteArray.readInt();
		 this.DropId = byteArray.readInt();
		 this.CostType = byteArray.readInt();
		 this.CostItemId = byteArray.readInt();
		 this.CostNum1 = byteArray.readInt();
		 this.Luck = byteArray.readInt();
		 this.LuckSum = byteArray.readInt();
	}
}
