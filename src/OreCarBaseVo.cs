/// <summary>
/// Reads 22 values: Id, Name as a string, Time, then the stat block from Live to Speed. Every field
/// except Name uses readInt. That includes ShootSpeed, KreloadTime and BulletTime, which HeroBaseVo
/// and MonsterBaseVo read as floats, so a record laid out for those classes does not fit this one.
/// There is no AttType, Min or Max. Reordering any call shifts every later value.
/// </summary>
public class OreCarBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public int Time;

	public int Live;

	public int ReLive;

	public int Att;

	public int AdAtt;

	public int MagAtt;

	public int AdPen;

	public int MagPen;

	public int AdDef;

	public int MagDef;

	public int Crit;

	public int Res;

	public int Acc;

	public int ShootSpeed;

	public int BulletBox;

	public int KreloadTime;

	public int BulletSpeed;

	public int BulletTime;

	public int Reach;

	public int Speed;

	public OreCarBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Time = byteArray.readInt();
		this.Live = byteArray.readInt();
		this.ReLive = byteArray.readInt();
		this.Att = byteArray.readInt();
		this.AdAtt = byteArray.readInt();
		this.MagAtt = byteArray.readInt();
		this.AdPen = byteArray.readInt();
		this.MagPen = byteArray.readInt();
		this.AdDef = byteArray.readInt();
		this.MagDef = byteArray.readInt();
		this.Crit = byteArray.readInt();
		this.Res = byteArray.readInt();
		this.Acc = byteArray.readInt();
		this.ShootSpeed = byteArray.readInt();
		this.BulletBox = byteArray.readInt();
		this.KreloadTime = byteArray.readInt();
		this.BulletSpeed = byteArray.readInt();
		this.BulletTime = byteArray.readInt();
		this.Reach = byteArray.readInt();
		this.Speed = byteArray.readInt();
	}
}
