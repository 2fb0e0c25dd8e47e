/// <summary>
/// Reads four integers, Id, Type, TypeId and Num, from a ByteArray in that order.
/// </summary>
public class DayAwardBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int TypeId;
	public int Num;


	public DayAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.TypeId = byteArray.readInt();
		 this.Num = byteArray.readInt();
	}
}
