/// <summary>
/// Fills 18 fields from sequential reads in declaration order. Name, OpenTime and RecommendHeroID
/// come from readString, and the other 15 from readInt. OpenTime and RecommendHeroID stay as raw
/// text, with no parsing done here. Because each read is positional, adding or reordering a call
/// shifts every later value, so the call list must match the record layout exactly.
/// </summary>
public class OpenBaseVo : IByteVo
{
	public int Id;

	public int Lv;

	public int RankId;

	public string Name;

	public int PId;

	public int ActionToolId;

	public int FightStype;

	public int GiftId;

	public int Limit;

	public int Diam;

	public string OpenTime;

	public int ScoreLimit;

	public int PeoNum;

	public int TeamNum;

	public int Score;

	public int BattleTime;

	public int RoundType;

	public string RecommendHeroID;

	public OpenBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Lv = byteArray.readInt();
		this.RankId = byteArray.readInt();
		this.Name = byteArray.readString();
		this.PId = byteArray.readInt();
		this.ActionToolId = byteArray.readInt();
		this.FightStype = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.Limit = byteArray.readInt();
		this.Diam = byteArray.readInt();
		this.OpenTime = byteArray.readString();
		this.ScoreLimit = byteArray.readInt();
		this.PeoNum = byteArray.readInt();
		this.TeamNum = byteArray.readInt();
		this.Score = byteArray.readInt();
		this.BattleTime = byteArray.readInt();
		this.RoundType = byteArray.readInt();
		this.RecommendHeroID = byteArray.readString();
	}
}
