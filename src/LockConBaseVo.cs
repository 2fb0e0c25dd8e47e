/// <summary>
/// Fills Id, LockCon and LockNum from three readInt calls, in this order.
/// </summary>
public class LockConBaseVo : IByteVo
{
	public int Id;

	public int LockCon;

	public int LockNum;

	public LockConBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.LockCon = byteArray.readInt();
		this.LockNum = byteArray.readInt();
	}
}
