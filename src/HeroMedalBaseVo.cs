/// <summary>
/// Fills Id, MedalId and MedalNum from three readInt calls, in that order.
/// </summary>
public class HeroMedalBaseVo : IByteVo
{
	public int Id;

	public int MedalId;

	public int MedalNum;

	public HeroMedalBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.MedalId = byteArray.readInt();
		this.MedalNum = byteArray.readInt();
	}
}
