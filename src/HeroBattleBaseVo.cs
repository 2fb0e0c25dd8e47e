/// <summary>
/// Its fromData makes no read calls, so instances carry no data.
/// </summary>
public class HeroBattleBaseVo : IByteVo
{
	public HeroBattleBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
	}
}
