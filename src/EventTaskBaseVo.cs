/// <summary>
/// Fills one record from a ByteArray with nineteen reads in declaration order. dsc, ConNum3, GiftId
/// and IsNotice are read as strings, and the remaining fifteen fields, from Id and EventId through
/// MonNum, as integers. The string reads sit at fixed positions among the integer ones (fourth,
/// ninth, twelfth and last), so changing a field's type or moving a read gives the wrong value to
/// every field after it.
/// </summary>
public class EventTaskBaseVo : IByteVo 
{
	public int Id;
	public int EventId;
	public int Order;
	public string dsc;
	public int ShowType;
	public int Condition;
	public int ConNum;
	public int ConNum2;
	public string ConNum3;
	public int Reset;
	public int ResetParam;
	public string GiftId;
	public int IsBox;
	public int IsSend;
	public int Limit;
	public int MonType;
	public int MonId;
	public int MonNum;
	public string IsNotice;


	public EventTaskBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.EventId = byteArray.readInt();
		 this.Order = byteArray.readInt();
		 this.dsc = byteArray.readString();
		 this.ShowType = byteArray.readInt();
		 this.Condition = byteArray.readInt();
		 this.ConNum = byteArray.readInt();
		 this.ConNum2 = byteArray.readInt();
		 this.ConNum3 = byteArray.readString();
		 this.Reset = byteArray.readInt();
		 this.ResetParam = byteArray.readInt();
		 this.GiftId = byteArray.readString();
		 this.IsBox = byteArray.readInt();
		 this.IsSend = byteArray.readInt();
		 this.Limit = byteArray.readInt();
		 this.MonType = byteArray.readInt();
		 this.MonId = byteArray.readInt();
		 this.MonNum = byteArray.readInt();
		 this.IsNotice = byteArray.readString();
	}
}
