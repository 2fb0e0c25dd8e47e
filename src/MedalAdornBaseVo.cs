/// <summary>
/// Fills seven int fields from consecutive readInt calls in declaration order: Id, Type, Lv, MType,
/// Num, Diam, QzDiam. Moving one call shifts every later value.
/// </summary>
public class MedalAdornBaseVo : IByteVo
{
	public int Id;

	public int Type;

	public int Lv;

	public int MType;

	public int Num;

	public int Diam;

	public int QzDiam;

	public MedalAdornBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.Lv = byteArray.readInt();
		this.MType = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.Diam = byteArray.readInt();
		this.QzDiam = byteArray.readInt();
	}
}
