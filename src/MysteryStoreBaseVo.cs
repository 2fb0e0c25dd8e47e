/// <summary>
/// An IByteVo whose fromData reads nothing, so instances hold no data.
/// </summary>
public class MysteryStoreBaseVo : IByteVo
{
	public MysteryStoreBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
