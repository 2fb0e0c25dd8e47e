/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class LuckBaseVo : IByteVo
{
	public LuckBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
