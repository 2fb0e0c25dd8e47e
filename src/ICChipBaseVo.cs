/// <summary>
/// Reads Id, HeroId and ICLv as ints, AttrDesc as a string, AttrType, TypeParam and AttrPercent as
/// ints, and Attr as a string, in that order. Attr is kept as unparsed text.
/// </summary>
public class ICChipBaseVo : IByteVo
{
	public int Id;

	public int HeroId;

	public int ICLv;

	public string AttrDesc;

	public int AttrType;

	public int TypeParam;

	public int AttrPercent;

	public string Attr;

	public ICChipBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.HeroId = byteArray.readInt();
		this.ICLv = byteArray.readInt();
		this.AttrDesc = byteArray.readString();
		this.AttrType = byteArray.readInt();
		this.TypeParam = byteArray.readInt();
		this.AttrPercent = byteArray.readInt();
		this.Attr = byteArray.readString();
	}
}
