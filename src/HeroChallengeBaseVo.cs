/// <summary>
/// Fills 53 public fields through fromData, reading in declaration order; the call sequence is the
/// record layout. Through Is it follows HeroBaseVo. It then skips Silver, LimitTime, Gold, Diam and
/// DiamDis, resumes at HeroType and ends at Medalpro2 without Sex or IsWeekFree. So a record laid
/// out for one class does not fit the other. Name is the only string. ShootSpeed, KreloadTime,
/// BulletTime, Min, Max and the four Cd fields use readFloat, and the rest use readInt. Reordering
/// or retyping any read shifts every value after it.
/// </summary>
public class HeroChallengeBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public int AttType;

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

	public int Skill1;

	public int Skill2;

	public int Is;

	public int HeroType;

	public int FetHero;

	public int Fetters;

	public float JinCd;

	public float SldCd;

	public float DlCd;

	public float DunCd;

	public int Resurgence;

	public int Gridding;

	public int jump;

	public int Radar;

	public int Engineer;

	public int Changeover;

	public int NBody;

	public int Long;

	public int Dama;

	public int Def;

	public int Cont;

	public int Rev;

	public int Diff;

	public int IsBuy;

	public int Arms1;

	public int Arms2;

	public int ShopId;

	public int Medalpro1;

	public int Medalpro2;

	public HeroChallengeBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.AttType = byteArray.readInt();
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
		this.Skill1 = byteArray.readInt();
		this.Skill2 = byteArray.readInt();
		this.Is = byteArray.readInt();
		this.HeroType = byteArray.readInt();
		this.FetHero = byteArray.readInt();
		this.Fetters = byteArray.readInt();
		this.JinCd = byteArray.readFloat();
		this.SldCd = byteArray.readFloat();
		this.DlCd = byteArray.readFloat();
		this.DunCd = byteArray.readFloat();
		this.Resurgence = byteArray.readInt();
		this.Gridding = byteArray.readInt();
		this.jump = byteArray.readInt();
		this.Radar = byteArray.readInt();
		this.Engineer = byteArray.readInt();
		this.Changeover = byteArray.readInt();
		this.NBody = byteArray.readInt();
		this.Long = byteArray.readInt();
		this.Dama = byteArray.readInt();
		this.Def = byteArray.readInt();
		this.Cont = byteArray.readInt();
		this.Rev = byteArray.readInt();
		this.Diff = byteArray.readInt();
		this.IsBuy = byteArray.readInt();
		this.Arms1 = byteArray.readInt();
		this.Arms2 = byteArray.readInt();
		this.ShopId = byteArray.readInt();
		this.Medalpro1 = byteArray.readInt();
		this.Medalpro2 = byteArray.readInt();
	}
}
