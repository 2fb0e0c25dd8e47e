/// <summary>
/// Fills Id, ItemType, ItemId, ItemAmount and Chance from five readInt calls in order; Chance is
/// stored as read, without normalizing.
/// </summary>
public class LotteryBaseVo : IByteVo
{
	public int Id;

	public int ItemType;

	public int ItemId;

	public int ItemAmount;

	public int Chance;

	public LotteryBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemAmount = byteArray.readInt();
		this.Chance = byteArray.readInt();
	}
}
