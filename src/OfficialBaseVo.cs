/// <summary>
/// Reads Id as an int and Name as a string. It then reads nine ints in declaration order: Icon,
/// DamageToMonster, InjuryReduce, NeedPrestige, ItemType, ItemId, ItemNum, GiftId and
/// AutoSubPrestige. Values are stored unchanged, and no damage or prestige arithmetic happens here.
/// </summary>
public class OfficialBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public int Icon;

	public int DamageToMonster;

	public int InjuryReduce;

	public int NeedPrestige;

	public int ItemType;

	public int ItemId;

	public int ItemNum;

	public int GiftId;

	public int AutoSubPrestige;

	public OfficialBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Icon = byteArray.readInt();
		this.DamageToMonster = byteArray.readInt();
		this.InjuryReduce = byteArray.readInt();
		this.NeedPrestige = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.AutoSubPrestige = byteArray.readInt();
	}
}
