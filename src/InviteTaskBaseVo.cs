/// <summary>
/// Fills Id, TaskType, Num, GiftId and IsBox from five readInt calls in this order; values are kept
/// as read.
/// </summary>
public class InviteTaskBaseVo : IByteVo
{
	public int Id;

	public int TaskType;

	public int Num;

	public int GiftId;

	public int IsBox;

	public InviteTaskBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.TaskType = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.IsBox = byteArray.readInt();
	}
}
