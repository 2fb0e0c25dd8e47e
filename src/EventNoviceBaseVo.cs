/// <summary>
/// Loads one record from a ByteArray by reading nineteen fields in declaration order.
/// ConditionDesc, ConNum3, GiftId and GiftDesc are string reads, and the other fifteen are integer
/// reads. ConNum3 is a string although ConNum and ConNum2 are integers, so each read's type is tied
/// to its position. The reads take no offsets, so their order alone decides which stream value
/// lands in each field.
/// </summary>
public class EventNoviceBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int Day;
	public int sort;
	public string ConditionDesc;
	public int Condition;
	public int ConNum;
	public int ConNum2;
	public string ConNum3;
	public int StartDay;
	public int EndDay;
	public int IsCheck;
	public string GiftId;
	public string GiftDesc;
	public int MonType;
	public int MonId;
	public int MonNum;
	public int Limit;
	public int GoUi;


	public EventNoviceBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Day = byteArray.readInt();
		 this.sort = byteArray.readInt();
		 this.ConditionDesc = byteArray.readString();
		 this.Condition = byteArray.readInt();
		 this.ConNum = byteArray.readInt();
		 this.ConNum2 = byteArray.readInt();
		 this.ConNum3 = byteArray.readString();
		 this.StartDay = byteArray.readInt();
		 this.EndDay = byteArray.readInt();
		 this.IsCheck = byteArray.readInt();
		 this.GiftId = byteArray.readString();
		 this.GiftDesc = byteArray.readString();
		 this.MonType = byteArray.readInt();
		 this.MonId = byteArray.readInt();
		 this.MonNum = byteArray.readInt();
		 this.Limit = byteArray.readInt();
		 this.GoUi = byteArray.readInt();
	}
}
