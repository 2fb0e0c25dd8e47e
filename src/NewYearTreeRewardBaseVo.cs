/// <summary>
/// Fills Id, StartRanking, EndRanking and Reward from four readInt calls; the two rankings are
/// stored as read, without comparison.
/// </summary>
public class NewYearTreeRewardBaseVo : IByteVo
{
	public int Id;

	public int StartRanking;

	public int EndRanking;

	public int Reward;

	public NewYearTreeRewardBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.StartRanking = byteArray.readInt();
		this.EndRanking = byteArray.readInt();
		this.Reward = byteArray.readInt();
	}
}
