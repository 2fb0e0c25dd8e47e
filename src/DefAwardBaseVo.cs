/// <summary>
/// Fills a record from a ByteArray with six integer reads in declaration order, one per field: Id,
/// Type, Round, HeroSui, ActNum and Silver.
/// </summary>
public class DefAwardBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int Round;
	public int HeroSui;
	public int ActNum;
	public int Silver;


	public DefAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Round = byteArray.readInt();
		 this.HeroSui = byteArray.readInt();
		 this.ActNum = byteArray.readInt();
		 this.Silver = byteArray.readInt();
	}
}
