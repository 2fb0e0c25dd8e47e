/// <summary>
/// Loads one record from a ByteArray by reading fourteen fields in declaration order: ten integers
/// and four strings. The strings are Item, SpecialChances, SpecialNotice and desc, at positions
/// six, eight, nine and eleven. TypeParam and param are distinct integers read third and fourth,
/// and the whole sequence must match the stream's field layout.
/// </summary>
public class EventTypeBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public int TypeParam;
	public int param;
	public int ActionId;
	public string Item;
	public int IsDel;
	public string SpecialChances;
	public string SpecialNotice;
	public int IsClose;
	public string desc;
	public int MonNum;
	public int DropType;
	public int SpecialGroup;


	public EventTypeBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.TypeParam = byteArray.readInt();
		 this.param = byteArray.readInt();
		 this.ActionId = byteArray.readInt();
		 this.Item = byteArray.readString();
		 this.IsDel = byteArray.readInt();
		 this.SpecialChances = byteArray.readString();
		 this.SpecialNotice = byteArray.readString();
		 this.IsClose = byteArray.readInt();
		 this.desc = byteArray.readString();
		 this.MonNum = byteArray.readInt();
		 this.DropType = byteArray.readInt();
		 this.SpecialGroup = byteArray.readInt();
	}
}
