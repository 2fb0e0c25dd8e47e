/// <summary>
/// Reads Id, Type and ItemId as ints, then Name, Intro and _ReMark as strings, in that order; the
/// sequence defines the record layout.
/// </summary>
public class ItemBaseVo : IByteVo
{
	public int Id;

	public int Type;

	public int ItemId;

	public string Name;

	public string Intro;

	public string _ReMark;

	public ItemBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Intro = byteArray.readString();
		this._ReMark = byteArray.readString();
	}
}
