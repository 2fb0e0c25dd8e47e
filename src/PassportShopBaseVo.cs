/// <summary>
/// Reads Id, then Name and Desc as strings, then ten ints from ShowOrder to Term in declaration
/// order. Price, LimitedBuyType and LimitedBuyTimes are stored as read, and no purchase-limit logic
/// runs here. Changing the call order shifts every later value.
/// </summary>
public class PassportShopBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public string Desc;

	public int ShowOrder;

	public int ItemType;

	public int ItemId;

	public int ItemNum;

	public int Price;

	public int LimitedBuyType;

	public int LimitedBuyTimes;

	public int IsBox;

	public int LimitGrade;

	public int Term;

	public PassportShopBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Desc = byteArray.readString();
		this.ShowOrder = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		this.Price = byteArray.readInt();
		this.LimitedBuyType = byteArray.readInt();
		this.LimitedBuyTimes = byteArray.readInt();
		this.IsBox = byteArray.readInt();
		this.LimitGrade = byteArray.readInt();
		this.Term = byteArray.readInt();
	}
}
