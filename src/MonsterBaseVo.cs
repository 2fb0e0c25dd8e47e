/// <summary>
/// Holds one monster record that fromData fills from 26 sequential reads. The order matches the
/// opening stats of HeroBaseVo, except that RecId follows Name and Lv follows AttType, and the
/// record ends at Max. Name is the only string. ShootSpeed, KreloadTime, BulletTime, Min and Max
/// use readFloat, and all others use readInt. Because the reads are positional, inserting, dropping
/// or retyping one call changes how every later value is taken.
/// </summary>
public class MonsterBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public int RecId;

	public int AttType;

	public int Lv;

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

	public float ShootSpeed;

	public int BulletBox;

	public float KreloadTime;

	public int BulletSpeed;

	public float BulletTime;

	public int Reach;

	public int Speed;

	public float Min;

	public float Max;

	public MonsterBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.RecId = byteArray.readInt();
		this.AttType = byteArray.readInt();
		this.Lv = byteArray.readInt();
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
		this.ShootSpeed = byteArray.readFloat();
		this.BulletBox = byteArray.readInt();
		this.KreloadTime = byteArray.readFloat();
		this.BulletSpeed = byteArray.readInt();
		this.BulletTime = byteArray.readFloat();
		this.Reach = byteArray.readInt();
		this.Speed = byteArray.readInt();
		this.Min = byteArray.readFloat();
		this.Max = byteArray.readFloat();
	}
}
