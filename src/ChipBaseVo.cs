/// <summary>
/// Reads three integers, Id, Type and Qua, from a ByteArray in order.
/// </summary>
public class ChipBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int Qua;


	public ChipBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Qua = byteArray.readInt();
	}
}
