/// <summary>
/// Reads Id as an int, Des as a string, then Pro and Times as ints.
/// </summary>
public class MedalProBaseVo : IByteVo
{
	public int Id;

	public string Des;

	public int Pro;

	public int Times;

	public MedalProBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Des = byteArray.readString();
		this.Pro = byteArray.readInt();
		this.Times = byteArray.readInt();
	}
}
