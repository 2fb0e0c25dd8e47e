/// <summary>
/// Loads one record from a ByteArray with six integer reads in declaration order, from Id through
/// NextId. The sequence must mirror the stream's field layout.
/// </summary>
public class ChessboardDrawBaseVo : IByteVo 
{
	public int Id;
	public int RewardType;
	public int RewardId;
	public int RewardNum;
	public int Pr;
	public int NextId;


	public ChessboardDrawBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.RewardType = byteArray.readInt();
		 this.RewardId = byteArray.readInt();
		 this.RewardNum = byteArray.readInt();
		 this.Pr = byteArray.readInt();
		 this.NextId = byteArray.readInt();
	}
}
