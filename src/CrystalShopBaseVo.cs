/// <summary>
/// Fills one record from a ByteArray using seven integer reads in declaration order: Id, ItemType,
/// ItemId, ItemNum, PriceType, Price and NeedScore. Reordering them would assign the wrong value to
/// every later field.
/// </summary>
public class CrystalShopBaseVo : IByteVo 
{
	public int Id;
	public int ItemType;
	public int ItemId;
	public int ItemNum;
	public int PriceType;
	public int Price;
	public int NeedScore;


	public CrystalShopBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
		 this.ItemNum = byteArray.readInt();
		 this.PriceType = byteArray.readInt();
		 this.Price = byteArray.readInt();
		 this.NeedScore = byteArray.readInt();
	}
}
