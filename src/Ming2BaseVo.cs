/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class Ming2BaseVo : IByteVo
{
	public Ming2BaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
