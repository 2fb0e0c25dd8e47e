/// <summary>
/// Fills a record from a ByteArray with six integer reads in order: Lv, Rank, Exp, Silver, FirExp
/// and FirSilver. It has no Id field.
/// </summary>
public class FightAwardBaseVo : IByteVo 
{
	public int Lv;
	public int Rank;
	public int Exp;
	public int Silver;
	public int FirExp;
	public int FirSilver;


	public FightAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Lv = byteArray.readInt();
		 this.Rank = byteArray.readInt();
		 this.Exp = byteArray.readInt();
		 this.Silver = byteArray.readInt();
		 this.FirExp = byteArray.readInt();
		 this.FirSilver = byteArray.readInt();
	}
}
