/// <summary>
/// Reads five integers from a ByteArray in declaration order (Id, Type, ActionToolId, LimitNum and
/// Devote), one field per read.
/// </summary>
public class ArmyGoodBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int ActionToolId;
	public int LimitNum;
	public int Devote;


	public ArmyGoodBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.ActionToolId = byteArray.readInt();
		 this.LimitNum = byteArray.readInt();
		 this.Devote = byteArray.readInt();
	}
}
