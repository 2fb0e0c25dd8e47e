/// <summary>
/// Reads six integers from a ByteArray: ManageID first and then Id, followed by the
/// UnlockType1/UnlockCount1 and UnlockType2/UnlockCount2 pairs, in that order.
/// </summary>
public class EmoticonManagementBaseVo : IByteVo 
{
	public int ManageID;
	public int Id;
	public int UnlockType1;
	public int UnlockCount1;
	public int UnlockType2;
	public int UnlockCount2;


	public EmoticonManagementBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.ManageID = byteArray.readInt();
		 this.Id = byteArray.readInt();
		 this.UnlockType1 = byteArray.readInt();
		 this.UnlockCount1 = byteArray.readInt();
		 this.UnlockType2 = byteArray.readInt();
		 this.UnlockCount2 = byteArray.readInt();
	}
}
