/// <summary>
/// Class <c>ArmyBossBaseVo</c>	星战BossVO
/// </summary>
public class ArmyBossBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// BossId	BossId 
	/// </summary>
	public int BossId;
	/// <summary>
	/// Lv	Boss等级 
	/// </summary>
	public int Lv;
	/// <summary>
	/// Name	Boss名字 
	/// </summary>
	public string Name;
	/// <summary>
	/// Place	Boss排列第几位 
	/// </summary>
	public int Place;
	/// <summary>
	/// Live	生命 
	/// </summary>
	public int Live;
	/// <summary>
	/// ReLive	复活时间 
	/// </summary>
	public int ReLive;
	/// <summary>
	/// Att	攻击力 
	/// </summary>
	public int Att;
	/// <summary>
	/// AdAtt	物理攻击加成 
	/// </summary>
	public int AdAtt;
	/// <summary>
	/// MagAtt	魔法攻击加成 
	/// </summary>
	public int MagAtt;
	/// <summary>
	/// AdPen	物理穿透 
	/// </summary>
	public int AdPen;
	/// <summary>
	/// MagPen	魔法穿透 
	/// </summary>
	public int MagPen;
	/// <summary>
	/// AdDef	物理防御 
	/// </summary>
	public int AdDef;
	/// <summary>
	/// MagDef	魔法防御 
	/// </summary>
	public int MagDef;
	/// <summary>
	/// Crit	暴击 
	/// </summary>
	public int Crit;
	/// <summary>
	/// Res	抗暴 
	/// </summary>
	public int Res;
	/// <summary>
	/// Parry	闪避 
	/// </summary>
	public float Parry;
	/// <summary>
	/// Acc	命中 
	/// </summary>
	public int Acc;
	/// <summary>
	/// ShootSpeed	射击速度 
	/// </summary>
	public float ShootSpeed;
	/// <summary>
	/// BulletBox	弹舱容量 
	/// </summary>
	public int BulletBox;
	/// <summary>
	/// KreloadTime	装弹时间 
	/// </summary>
	public float KreloadTime;
	/// <summary>
	/// BulletSpeed	子弹速度 
	/// </summary>
	public int BulletSpeed;
	/// <summary>
	/// BulletTime	子弹时效 
	/// </summary>
	public float BulletTime;
	/// <summary>
	/// Reach	射击距离 
	/// </summary>
	public int Reach;
	/// <summary>
	/// Speed	移动速度 
	/// </summary>
	public int Speed;
	/// <summary>
	/// Min	三个格子左下角y值 
	/// </summary>
	public float Min;
	/// <summary>
	/// Max	三个格子右下角y值 
	/// </summary>
	public float Max;
	/// <summary>
	/// HeroModel	Boss模型 
	/// </summary>
	public int HeroModel;
	/// <summary>
	/// SkinId	皮肤 
	/// </summary>
	public int SkinId;
	/// <summary>
	/// Skill1	技能1 
	/// </summary>
	public int Skill1;
	/// <summary>
	/// Skill1Lv	技能1 等级 
	/// </summary>
	public int Skill1Lv;
	/// <summary>
	/// Skill2	技能2 
	/// </summary>
	public int Skill2;
	/// <summary>
	/// Skill2Lv	技能2 等级 
	/// </summary>
	public int Skill2Lv;
	/// <summary>
	/// Skill3	技能3 
	/// </summary>
	public int Skill3;
	/// <summary>
	/// Skill3Lv	技能3 等级 
	/// </summary>
	public int Skill3Lv;
	/// <summary>
	/// Skill4	技能4 
	/// </summary>
	public int Skill4;
	/// <summary>
	/// Skill4Lv	技能4 等级 
	/// </summary>
	public int Skill4Lv;
	/// <summary>
	/// Skill5	技能5 
	/// </summary>
	public int Skill5;
	/// <summary>
	/// Skill5Lv	技能5 等级 
	/// </summary>
	public int Skill5Lv;
	/// <summary>
	/// Skill6	技能6 
	/// </summary>
	public int Skill6;
	/// <summary>
	/// Skill6Lv	技能6 等级 
	/// </summary>
	public int Skill6Lv;
	/// <summary>
	/// Material1	掉落1 
	/// </summary>
	public int Material1;
	/// <summary>
	/// Material2	掉落2 
	/// </summary>
	public int Material2;
	/// <summary>
	/// Material3	掉落3 
	/// </summary>
	public int Material3;
	/// <summary>
	/// Material4	掉落4 
	/// </summary>
	public int Material4;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyBossBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		// Reads follow the field declaration order exactly. Each call advances the stream, so
		// adding, removing or reordering one read corrupts every field after it in the record.
		this.Id = byteArray.readInt();
		this.BossId = byteArray.readInt();
		this.Lv = byteArray.readInt();
		// Name is the only string in this record, read fourth. Every numeric read after it depends
		// on the string being fully consumed.
		this.Name = byteArray.readString();
		this.Place = byteArray.readInt();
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
		// Parry, ShootSpeed, KreloadTime, BulletTime, Min and Max are floats scattered among ints.
		// Each must use readFloat in exactly these positions to stay aligned with the data.
		this.Parry = byteArray.readFloat();
		this.Acc = byteArray.readInt();
		this.ShootSpeed = byteArray.readFloat();
		this.BulletBox = byteArray.readInt();
		this.KreloadTime = byteArray.readFloat();
		this.BulletSpeed = byteArray.readInt();
		this.BulletTime = byteArray.readFloat();
		this.Reach = byteArray.readInt();
		this.Speed = byteArray.readInt();
		// Min and Max are the y values of the lower corners of the three cells. Min is always read
		// before Max.
		this.Min = byteArray.readFloat();
		this.Max = byteArray.readFloat();
		this.HeroModel = byteArray.readInt();
		this.SkinId = byteArray.readInt();
		// The six skill slots follow as alternating id and level ints, Skill1 then Skill1Lv up to
		// Skill6Lv. That is twelve reads in total.
		this.Skill1 = byteArray.readInt();
		this.Skill1Lv = byteArray.readInt();
		this.Skill2 = byteArray.readInt();
		this.Skill2Lv = byteArray.readInt();
		this.Skill3 = byteArray.readInt();
		this.Skill3Lv = byteArray.readInt();
		this.Skill4 = byteArray.readInt();
		this.Skill4Lv = byteArray.readInt();
		this.Skill5 = byteArray.readInt();
		this.Skill5Lv = byteArray.readInt();
		this.Skill6 = byteArray.readInt();
		this.Skill6Lv = byteArray.readInt();
		// Four drop slots end the record. Material1 to Material4 are ints here, while the plunder
		// reward record reads its materials as strings.
		this.Material1 = byteArray.readInt();
		this.Material2 = byteArray.readInt();
		this.Material3 = byteArray.readInt();
		this.Material4 = byteArray.readInt();
	}
}
