/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class LuckyDialBaseVo : IByteVo
{
	public LuckyDialBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
