/// <summary>
/// Fills one record from a ByteArray with nine reads in declaration order: seven integers from Id
/// through PId, Name as a string, and finally Price as an integer. Name therefore sits between PId
/// and Price in the stream.
/// </summary>
public class FriendShopBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int TypeId;
	public int ItemNum;
	public int IsLimit;
	public int LimitNum;
	public int PId;
	public string Name;
	public int Price;


	public FriendShopBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.TypeId = byteArray.readInt();
		 this.ItemNum = byteArray.readInt();
		 this.IsLimit = byteArray.readInt();
		 this.LimitNum = byteArray.readInt();
		 this.PId = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.Price = byteArray.readInt();
	}
}
