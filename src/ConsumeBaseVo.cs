/// <summary>
/// Has no fields, and its fromData reads nothing from the ByteArray.
/// </summary>
public class ConsumeBaseVo : IByteVo 
{

	public ConsumeBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
