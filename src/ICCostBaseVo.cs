/// <summary>
/// Reads Id and ICLv, then three cost groups. Each group is a type, an item id and a number, in
/// that order: CostType, CostItemId, CostNum, then the 2 and 3 variants. All eleven values use
/// readInt, and moving one call shifts every later group.
/// </summary>
public class ICCostBaseVo : IByteVo
{
	public int Id;

	public int ICLv;

	public int CostType;

	public int CostItemId;

	public int CostNum;

	public int CostType2;

	public int CostItemId2;

	public int CostNum2;

	public int CostType3;

	public int CostItemId3;

	public int CostNum3;

	public ICCostBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.ICLv = byteArray.readInt();
		this.CostType = byteArray.readInt();
		this.CostItemId = byteArray.readInt();
		this.CostNum = byteArray.readInt();
		this.CostType2 = byteArray.readInt();
		this.CostItemId2 = byteArray.readInt();
		this.CostNum2 = byteArray.readInt();
		this.CostType3 = byteArray.readInt();
		this.CostItemId3 = byteArray.readInt();
		this.CostNum3 = byteArray.readInt();
	}
}
