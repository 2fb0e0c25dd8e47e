/// <summary>
/// Reads three integers from a ByteArray in this fixed order: Id, then NeedDevote, then JunLing.
/// </summary>
public class DevoteAwardBaseVo : IByteVo 
{
	public int Id;
	public int NeedDevote;
	public int JunLing;


	public DevoteAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.NeedDevote = byteArray.readInt();
		 this.JunLing = byteArray.readInt();
	}
}
