/// <summary>
/// Class <c>AchievementLevelBaseVo</c>	成就中的成就等级VO
/// </summary>
public class AchievementLevelBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Lv	等级 
	/// </summary>
	public int Lv;
	/// <summary>
	/// Score	成就点数 
	/// </summary>
	public int Score;
	/// <summary>
	/// Gold	金币奖励 
	/// </summary>
	public int Gold;
	/// <summary>
	/// Xun	勋章奖励 
	/// </summary>
	public int Xun;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public AchievementLevelBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		// The five ints are read in declaration order. Each read moves the stream forward, so
		// swapping two reads misassigns every later field.
		this.Id = byteArray.readInt();
		this.Lv = byteArray.readInt();
		this.Score = byteArray.readInt();
		this.Gold = byteArray.readInt();
		this.Xun = byteArray.readInt();
	}
}
