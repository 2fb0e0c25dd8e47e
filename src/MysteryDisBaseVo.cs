/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class MysteryDisBaseVo : IByteVo
{
	public MysteryDisBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
