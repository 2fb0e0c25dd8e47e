/// <summary>
/// Loads one record from a ByteArray: four integer reads for Id, GainType, GainParameter and
/// DiceNum, then a string read for Intro.
/// </summary>
public class ChessboardDiceBaseVo : IByteVo 
{
	public int Id;
	public int GainType;
	public int GainParameter;
	public int DiceNum;
	public string Intro;


	public ChessboardDiceBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.GainType = byteArray.readInt();
		 this.GainParameter = byteArray.readInt();
		 this.DiceNum = byteArray.readInt();
		 this.Intro = byteArray.readString();
	}
}
