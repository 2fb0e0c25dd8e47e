/// <summary>
/// Fills one record from a ByteArray with eight reads in declaration order: Id and GiftId as
/// integers, Desc as a string, then CostType, CostItemId, CostNum1, ItemType and ItemId as
/// integers.
/// </summary>
public class EasyConvertBaseVo : IByteVo 
{
	public int Id;
	public int GiftId;
	public string Desc;
	public int CostType;
	public int CostItemId;
	public int CostNum1;
	public int ItemType;
	public int ItemId;


	public EasyConvertBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.GiftId = byteArray.readInt();
		 this.Desc = byteArray.readString();
		 this.CostType = byteArray.readInt();
		 this.CostItemId = byteArray.readInt();
		 this.CostNum1 = byteArray.readInt();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
	}
}
