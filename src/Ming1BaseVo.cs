/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class Ming1BaseVo : IByteVo
{
	public Ming1BaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
