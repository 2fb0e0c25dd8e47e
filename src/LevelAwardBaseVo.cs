/// <summary>
/// Fills Id, Level and GiftId from three readInt calls, in this order.
/// </summary>
public class LevelAwardBaseVo : IByteVo
{
	public int Id;

	public int Level;

	public int GiftId;

	public LevelAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Level = byteArray.readInt();
		this.GiftId = byteArray.readInt();
	}
}
