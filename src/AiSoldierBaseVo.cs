/// <summary>
/// Reads a single integer Id from a ByteArray into the record.
/// </summary>
public class AiSoldierBaseVo : IByteVo 
{
	public int Id;


	public AiSoldierBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
	}
}
