/// <summary>
/// Loads one record from a ByteArray by reading seventeen fields in declaration order. Name, the
/// third read, and IsBigNotice, the last, are strings. Every other field is read as an integer,
/// from Id and Type through the ItemNumMin and ItemNumMax pair and the chance, special, double and
/// notice values. Since the reads take no offsets, their order alone decides which stream value
/// lands in which field.
/// </summary>
public class DropBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public string Name;
	public int ItemType;
	public int ItemId;
	public int ItemNumMin;
	public int ItemNumMax;
	public int ChanceGroup;
	public int Chance;
	public int ChanceCount;
	public int IsSpecial;
	public int SpecialParam;
	public int MinSpecialParam;
	public int IsDouble;
	public int DoubleGroup;
	public int IsNotice;
	public string IsBigNotice;


	public DropBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.ItemType = byteArray.readInt();
		 this.ItemId = byteArray.readInt();
		 this.ItemNumMin = byteArray.readInt();
		 this.ItemNumMax = byteArray.readInt();
		 this.ChanceGroup = byteArray.readInt();
		 this.Chance = byteArray.readInt();
		 this.ChanceCount = byteArray.readInt();
		 this.IsSpecial = byteArray.readInt();
		 this.SpecialParam = byteArray.readInt();
		 this.MinSpecialParam = byteArray.readInt();
		 this.IsDouble = byteArray.readInt();
		 this.DoubleGroup = byteArray.readInt();
		 this.IsNotice = byteArray.readInt();
		 this.IsBigNotice = byteArray.readString();
	}
}
