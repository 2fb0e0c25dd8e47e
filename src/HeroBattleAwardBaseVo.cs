/// <summary>
/// Fills Id, Type, ConNumMin and Gift from four readInt calls in that order; moving one call
/// misreads every later value.
/// </summary>
public class HeroBattleAwardBaseVo : IByteVo
{
	public int Id;

	public int Type;

	public int ConNumMin;

	public int Gift;

	public HeroBattleAwardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.ConNumMin = byteArray.readInt();
		this.Gift = byteArray.readInt();
	}
}
