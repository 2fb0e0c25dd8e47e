/// <summary>
/// Fills a record from a ByteArray with six integer reads in declaration order, one read per field:
/// Id, ItemType, ItemId, ItemNum, ExchangeCost and IsExchange.
/// </summary>
public class ExclusiveExchangeBaseVo : IByteVo 
{
	public int Id;
	public int ItemType;
	public int ItemId;
	public int ItemNum;
	public int ExchangeCost;
	public int IsExchange;


	public ExclusiveExchangeBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
		 this.ItemNum = byteArray.readInt();
		 this.ExchangeCost = byteArray.readInt();
		 this.IsExchange = byteArray.readInt();
	}
}
