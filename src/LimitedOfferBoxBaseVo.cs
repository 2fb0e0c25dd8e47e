/// <summary>
/// Reads a 13-value record in declaration order. Name, Intro and GiftIntro come from readString,
/// and all other fields from readInt. PrimePrice and DisPrice are two separate ints, and nothing
/// here relates them to each other or to LimitedBuyTime. Because the reads are positional,
/// inserting or reordering one shifts every value after it.
/// </summary>
public class LimitedOfferBoxBaseVo : IByteVo
{
	public int Id;

	public string Name;

	public int Type;

	public int Parameter;

	public string Intro;

	public int GiftId;

	public int Icon_id;

	public string GiftIntro;

	public int PrimePrice;

	public int DisPrice;

	public int LimitedBuyTime;

	public int HeroCrystal;

	public int NanoCore;

	public LimitedOfferBoxBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.Type = byteArray.readInt();
		this.Parameter = byteArray.readInt();
		this.Intro = byteArray.readString();
		this.GiftId = byteArray.readInt();
		this.Icon_id = byteArray.readInt();
		this.GiftIntro = byteArray.readString();
		this.PrimePrice = byteArray.readInt();
		this.DisPrice = byteArray.readInt();
		this.LimitedBuyTime = byteArray.readInt();
		this.HeroCrystal = byteArray.readInt();
		this.NanoCore = byteArray.readInt();
	}
}
