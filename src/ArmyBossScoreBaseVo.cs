/// <summary>
/// Class <c>ArmyBossScoreBaseVo</c>	星战BossVO
/// </summary>
public class ArmyBossScoreBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Name	Boss名字 
	/// </summary>
	public string Name;
	/// <summary>
	/// StandardFor0	0分标准 
	/// </summary>
	public int StandardFor0;
	/// <summary>
	/// StandardForFull	满分标准 
	/// </summary>
	public string StandardForFull;
	/// <summary>
	/// FullScore	满分评分 
	/// </summary>
	public int FullScore;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyBossScoreBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.Name = byteArray.readString();
		this.StandardFor0 = byteArray.readInt();
		// StandardForFull is read as a string while StandardFor0 is an int. The two thresholds use
		// different read calls and cannot be swapped.
		this.StandardForFull = byteArray.readString();
		this.FullScore = byteArray.readInt();
	}
}
