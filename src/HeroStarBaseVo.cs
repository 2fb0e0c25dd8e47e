/// <summary>
/// Fills Id, HeroSui, ActNum and Silver from four readInt calls in this order, storing each value
/// as read.
/// </summary>
public class HeroStarBaseVo : IByteVo
{
	public int Id;

	public int HeroSui;

	public int ActNum;

	public int Silver;

	public HeroStarBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.HeroSui = byteArray.readInt();
		this.ActNum = byteArray.readInt();
		this.Silver = byteArray.readInt();
	}
}
