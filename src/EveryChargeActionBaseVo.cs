/// <summary>
/// Reads Id and ConNum as integers, Intro as a string, then GiftId as an integer, from a ByteArray.
/// </summary>
public class EveryChargeActionBaseVo : IByteVo 
{
	public int Id;
	public int ConNum;
	public string Intro;
	public int GiftId;


	public EveryChargeActionBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.ConNum = byteArray.readInt();
		 this.Intro = byteArray.readString();
		 this.GiftId = byteArray.readInt();
	}
}
