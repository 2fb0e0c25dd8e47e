/// <summary>
/// Reads Id and Num as ints, Name as a string, then Type and People as ints, in that order.
/// </summary>
public class MAxRankBaseVo : IByteVo
{
	public int Id;

	public int Num;

	public string Name;

	public int Type;

	public int People;

	public MAxRankBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Type = byteArray.readInt();
		this.People = byteArray.readInt();
	}
}
