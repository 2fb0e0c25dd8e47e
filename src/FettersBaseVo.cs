/// <summary>
/// Reads six integers from a ByteArray in declaration order, one per field: Id, Live, ReLive, Att,
/// AdAtt and MagAtt.
/// </summary>
public class FettersBaseVo : IByteVo 
{
	public int Id;
	public int Live;
	public int ReLive;
	public int Att;
	public int AdAtt;
	public int MagAtt;


	public FettersBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Live = byteArray.readInt();
		 this.ReLive = byteArray.readInt();
		 this.Att = byteArray.readInt();
		 this.AdAtt = byteArray.readInt();
		 this.MagAtt = byteArray.readInt();
	}
}
