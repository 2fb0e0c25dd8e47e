/// <summary>
/// Reads two integers, Id then Exp, from a ByteArray.
/// </summary>
public class ExpBaseVo : IByteVo 
{
	public int Id;
	public int Exp;


	public ExpBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Exp = byteArray.readInt();
	}
}
