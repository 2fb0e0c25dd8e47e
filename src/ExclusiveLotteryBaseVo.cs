/// <summary>
/// Loads one record from a ByteArray with eight reads in declaration order: Id and LotteryType as
/// integers, Name as a string, then ItemType, ItemId, ItemNum, Chance and IsSpecial as integers.
/// </summary>
public class ExclusiveLotteryBaseVo : IByteVo 
{
	public int Id;
	public int LotteryType;
	public string Name;
	public int ItemType;
	public int ItemId;
	public int ItemNum;
	public int Chance;
	public int IsSpecial;


	public ExclusiveLotteryBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.LotteryType = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
		 this.ItemNum = byteArray.readInt();
		 this.Chance = byteArray.readInt();
		 this.IsSpecial = byteArray.readInt();
	}
}
