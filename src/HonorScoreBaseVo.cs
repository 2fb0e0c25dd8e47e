/// <summary>
/// Fills Id, Parameter1, Parameter2 and Score from four readInt calls, in that order, storing them
/// unchecked.
/// </summary>
public class HonorScoreBaseVo : IByteVo
{
	public int Id;

	public int Parameter1;

	public int Parameter2;

	public int Score;

	public HonorScoreBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Parameter1 = byteArray.readInt();
		this.Parameter2 = byteArray.readInt();
		this.Score = byteArray.readInt();
	}
}
