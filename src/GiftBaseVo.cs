/// <summary>
/// Reads six integers from a ByteArray in declaration order, one read per field: Id, ItemType,
/// ItemId, ItemNum, PrType and Pr.
/// </summary>
public class GiftBaseVo : IByteVo 
{
	public int Id;
	public int ItemType;
	public int ItemId;
	public int ItemNum;
	public int PrType;
	public int Pr;


	public GiftBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
		 this.ItemNum = byteArray.readInt();
		 this.PrType = byteArray.readInt();
		 this.Pr = byteArray.readInt();
	}
}
