/// <summary>
/// Fills one record from a ByteArray by reading nine fields in declaration order. Name and Dec are
/// read with readString and the other seven with readInt, so the read order must match the stream's
/// layout.
/// </summary>
public class AchievementBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public string Name;
	public int GoalNum;
	public int MType;
	public int Num;
	public string Dec;
	public int Score;
	public int Icon;


	public AchievementBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.GoalNum = byteArray.readInt();
		 this.MType = byteArray.readInt();
		 this.Num = byteArray.readInt();
		 this.Dec = byteArray.readString();
		 this.Score = byteArray.readInt();
		 this.Icon = byteArray.readInt();
	}
}
