/// <summary>
/// Reads Id and OfficialId as ints, Name as a string and HeroType as an int. It then reads two
/// pairs, each an int Skill field followed by its string Intro: Skill1 and Intro1, then Skill2 and
/// Intro2.
/// </summary>
public class OfficiaSkillBaseVo : IByteVo
{
	public int Id;

	public int OfficialId;

	public string Name;

	public int HeroType;

	public int Skill1;

	public string Intro1;

	public int Skill2;

	public string Intro2;

	public OfficiaSkillBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.OfficialId = byteArray.readInt();
		this.Name = byteArray.readString();
		this.HeroType = byteArray.readInt();
		this.Skill1 = byteArray.readInt();
		this.Intro1 = byteArray.readString();
		this.Skill2 = byteArray.readInt();
		this.Intro2 = byteArray.readString();
	}
}
