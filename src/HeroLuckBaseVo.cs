/// <summary>
/// An IByteVo whose fromData reads nothing, leaving instances without data.
/// </summary>
public class HeroLuckBaseVo : IByteVo
{
	public HeroLuckBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
