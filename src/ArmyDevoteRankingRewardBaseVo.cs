/// <summary>
/// Class <c>ArmyDevoteRankingRewardBaseVo</c>	星战排名奖励VO
/// </summary>
public class ArmyDevoteRankingRewardBaseVo : IByteVo {
	/// <summary>
	/// Id	编号ID 
	/// </summary>
	public int Id;
	/// <summary>
	/// StartRanking	排名 
	/// </summary>
	public int StartRanking;
	/// <summary>
	/// EndRanking	排名 
	/// </summary>
	public int EndRanking;
	/// <summary>
	/// Reward	奖励 
	/// </summary>
	public string Reward;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyDevoteRankingRewardBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		// StartRanking and EndRanking bound one ranking band. Reward comes last and is read as a
		// string, not as a gift id int.
		this.StartRanking = byteArray.readInt();
		this.EndRanking = byteArray.readInt();
		this.Reward = byteArray.readString();
	}
}
