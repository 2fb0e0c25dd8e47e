/// <summary>
/// Reads Id, MinScore and MaxScore, then two pairs of an int Rights field followed by its string
/// Parameter, then Star and ErrorCode. Values are stored as read, with no comparison between
/// MinScore and MaxScore.
/// </summary>
public class HonorScoreRightsBaseVo : IByteVo
{
	public int Id;

	public int MinScore;

	public int MaxScore;

	public int Rights1;

	public string Parameter1;

	public int Rights2;

	public string Parameter2;

	public int Star;

	public int ErrorCode;

	public HonorScoreRightsBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.MinScore = byteArray.readInt();
		this.MaxScore = byteArray.readInt();
		this.Rights1 = byteArray.readInt();
		this.Parameter1 = byteArray.readString();
		this.Rights2 = byteArray.readInt();
		this.Parameter2 = byteArray.readString();
		this.Star = byteArray.readInt();
		this.ErrorCode = byteArray.readInt();
	}
}
