/// <summary>
/// Fills seven int fields from consecutive readInt calls in this order: Id, Group, ItemType,
/// ItemId, ItemNum, Chance and Grade. Chance is kept as read.
/// </summary>
public class NoPutBackLotteryBaseVo : IByteVo
{
	public int Id;

	public int Group;

	public int ItemType;

	public int ItemId;

	public int ItemNum;

	public int Chance;

	public int Grade;

	public NoPutBackLotteryBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Group = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		this.Chance = byteArray.readInt();
		this.Grade = byteArray.readInt();
	}
}
