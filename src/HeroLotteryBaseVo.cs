/// <summary>
/// Reads Id, LotteryType, Name, Type, TypeId, Num and IsSpecial in that order, Name through
/// readString and the rest through readInt; this order is the record layout.
/// </summary>
public class HeroLotteryBaseVo : IByteVo
{
	public int Id;

	public int LotteryType;

	public string Name;

	public int Type;

	public int TypeId;

	public int Num;

	public int IsSpecial;

	public HeroLotteryBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.LotteryType = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Type = byteArray.readInt();
		this.TypeId = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.IsSpecial = byteArray.readInt();
	}
}
