/// <summary>
/// Reads Id, Type, SubType and Lv as ints and Name as a string. It then reads eleven stat fields,
/// Live through Res, with readFloat, and finally Buy and Sell as ints. HeroBaseVo, MonsterBaseVo
/// and OreCarBaseVo hold their same-named stats as ints, but here they are floats, so a value such
/// as Crit can be fractional. The order of calls is the record layout.
/// </summary>
public class MedalBaseVo : IByteVo
{
	public int Id;

	public int Type;

	public int SubType;

	public int Lv;

	public string Name;

	public float Live;

	public float ReLive;

	public float Att;

	public float AdAtt;

	public float MagAtt;

	public float AdPen;

	public float MagPen;

	public float AdDef;

	public float MagDef;

	public float Crit;

	public float Res;

	public int Buy;

	public int Sell;

	public MedalBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.SubType = byteArray.readInt();
		this.Lv = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Live = byteArray.readFloat();
		this.ReLive = byteArray.readFloat();
		this.Att = byteArray.readFloat();
		this.AdAtt = byteArray.readFloat();
		this.MagAtt = byteArray.readFloat();
		this.AdPen = byteArray.readFloat();
		this.MagPen = byteArray.readFloat();
		this.AdDef = byteArray.readFloat();
		this.MagDef = byteArray.readFloat();
		this.Crit = byteArray.readFloat();
		this.Res = byteArray.readFloat();
		this.Buy = byteArray.readInt();
		this.Sell = byteArray.readInt();
	}
}
