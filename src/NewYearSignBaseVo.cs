/// <summary>
/// Reads Id and Date as ints, OldDate as a string, Title and Name as ints, Head and BottomTitle as
/// strings, then EventType and EventId as ints. Date is an int while OldDate is text, and neither
/// is parsed here.
/// </summary>
public class NewYearSignBaseVo : IByteVo
{
	public int Id;

	public int Date;

	public string OldDate;

	public int Title;

	public int Name;

	public string Head;

	public string BottomTitle;

	public int EventType;

	public int EventId;

	public NewYearSignBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Date = byteArray.readInt();
		this.OldDate = byteArray.readString();
		this.Title = byteArray.readInt();
		this.Name = byteArray.readInt();
		this.Head = byteArray.readString();
		this.BottomTitle = byteArray.readString();
		this.EventType = byteArray.readInt();
		this.EventId = byteArray.readInt();
	}
}
