/// <summary>
/// Loads one record from a ByteArray by reading thirteen fields in declaration order. It reads four
/// integers from Id to LimitedHero, then the strings Name and Intro, then seven integers from Icon
/// through Label. The reads take no offsets, so their order alone decides which stream value lands
/// in each field.
/// </summary>
public class FightShowToolBaseVo : IByteVo 
{
	public int Id;
	public int BubbleId;
	public int Type;
	public int LimitedHero;
	public string Name;
	public string Intro;
	public int Icon;
	public int ExpireTime;
	public int IsDefault;
	public int LockCon;
	public int LockParam;
	public int LockNum;
	public int Label;


	public FightShowToolBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.BubbleId = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.LimitedHero = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.Intro = byteArray.readString();
		 this.Icon = byteArray.readInt();
		 this.ExpireTime = byteArray.readInt();
		 this.IsDefault = byteArray.readInt();
		 this.LockCon = byteArray.readInt();
		 this.LockParam = byteArray.readInt();
		 this.LockNum = byteArray.readInt();
		 this.Label = byteArray.readInt();
	}
}
