/// <summary>
/// Fills Id, Type, SubType and Lv from four readInt calls, in this order.
/// </summary>
public class OpenLvBaseVo : IByteVo
{
	public int Id;

	public int Type;

	public int SubType;

	public int Lv;

	public OpenLvBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.SubType = byteArray.readInt();
		this.Lv = byteArray.readInt();
	}
}
