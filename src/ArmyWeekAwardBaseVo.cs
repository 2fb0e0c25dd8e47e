/// <summary>
/// Class <c>ArmyWeekAwardBaseVo</c>	公会活跃度奖励VO
/// </summary>
public class ArmyWeekAwardBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Desc	进度条描述 
	/// </summary>
	public string Desc;
	/// <summary>
	/// NeedActi	活跃度档位 
	/// </summary>
	public int NeedActi;
	/// <summary>
	/// GiftId	奖励 
	/// </summary>
	public int GiftId;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyWeekAwardBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		// Desc is the progress bar text and is read before the activity threshold. The two ints
		// after it depend on that order.
		this.Desc = byteArray.readString();
		this.NeedActi = byteArray.readInt();
		this.GiftId = byteArray.readInt();
	}
}
