/// <summary>
/// Fills 14 int fields from consecutive readInt calls. First come Id, Lv, Exp and Grade. Next come
/// two reward groups of type, id and number: ItemType, ItemId and ItemNum, then the same names with
/// a 1 suffix. Last come SpecialLv, RewardShow, ChangeSeason and Price. The groups must stay in
/// this order, or every later value is misread.
/// </summary>
public class PassportLvBaseVo : IByteVo
{
	public int Id;

	public int Lv;

	public int Exp;

	public int Grade;

	public int ItemType;

	public int ItemId;

	public int ItemNum;

	public int ItemType1;

	public int ItemId1;

	public int ItemNum1;

	public int SpecialLv;

	public int RewardShow;

	public int ChangeSeason;

	public int Price;

	public PassportLvBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Lv = byteArray.readInt();
		this.Exp = byteArray.readInt();
		this.Grade = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		this.ItemType1 = byteArray.readInt();
		this.ItemId1 = byteArray.readInt();
		this.ItemNum1 = byteArray.readInt();
		this.SpecialLv = byteArray.readInt();
		this.RewardShow = byteArray.readInt();
		this.ChangeSeason = byteArray.readInt();
		this.Price = byteArray.readInt();
	}
}
