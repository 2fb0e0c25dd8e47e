/// <summary>
/// Loads one record from a ByteArray by reading nineteen fields in declaration order with three
/// kinds of read. Id is read as an integer, Name as a string, then fourteen integers from Live
/// through BulletBox, then KreloadTime as a float, BulletSpeed as an integer and BulletTime as a
/// float. Among these records only this one calls readFloat, so each field's declared type must
/// match the read method on its line, which in turn must match the stream's layout.
/// </summary>
public class FortBaseVo : IByteVo 
{
	public int Id;
	public string Name;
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
	public float KreloadTime;
	public int BulletSpeed;
	public float BulletTime;


	public FortBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Name = byteArray.readString();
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
		 this.KreloadTime = byteArray.readFloat();
		 this.BulletSpeed = byteArray.readInt();
		 this.BulletTime = byteArray.readFloat();
	}
}
