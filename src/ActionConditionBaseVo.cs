/// <summary>
/// Fills one record through the IByteVo fromData method by reading all ten fields as integers from
/// a ByteArray, in declaration order from Id through Limit. Moving or adding a read shifts every
/// value after it.
/// </summary>
public class ActionConditionBaseVo : IByteVo 
{
	public int Id;
	public int HuoId;
	public int Condition;
	public int ConNum;
	public int ConNum2;
	public int GiftId;
	public int MonType;
	public int MonId;
	public int MonNum;
	public int Limit;


	public ActionConditionBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.HuoId = byteArray.readInt();
		 this.Condition = byteArray.readInt();
		 this.ConNum = byteArray.readInt();
		 this.ConNum2 = byteArray.readInt();
		 this.GiftId = byteArray.readInt();
		 this.MonType = byteArray.readInt();
		 this.MonId = byteArray.readInt();
		 this.MonNum = byteArray.readInt();
		 this.Limit = byteArray.readInt();
	}
}
