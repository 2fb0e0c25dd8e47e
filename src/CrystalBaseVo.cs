/// <summary>
/// Reads five integers from a ByteArray in declaration order: Id, Type, TypeId, Num and Pr, one
/// read per field.
/// </summary>
public class CrystalBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int TypeId;
	public int Num;
	public int Pr;


	public CrystalBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.TypeId = byteArray.readInt();
		 this.Num = byteArray.readInt();
		 this.Pr = byteArray.readInt();
	}
}
