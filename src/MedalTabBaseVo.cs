/// <summary>
/// Fills Id, Gold, Diam and Vip from four readInt calls, in that order.
/// </summary>
public class MedalTabBaseVo : IByteVo
{
	public int Id;

	public int Gold;

	public int Diam;

	public int Vip;

	public MedalTabBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Gold = byteArray.readInt();
		this.Diam = byteArray.readInt();
		this.Vip = byteArray.readInt();
	}
}
