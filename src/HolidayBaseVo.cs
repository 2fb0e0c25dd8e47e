/// <summary>
/// Reads an int Id, then Date as an unparsed string.
/// </summary>
public class HolidayBaseVo : IByteVo
{
	public int Id;

	public string Date;

	public HolidayBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Date = byteArray.readString();
	}
}
