/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class LimitDisBaseVo : IByteVo
{
	public LimitDisBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
