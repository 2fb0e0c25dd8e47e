/// <summary>
/// Class <c>BattleTreasureBaseVo</c>	星战宝箱VO
/// </summary>
public class BattleTreasureBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// ConditionType	宝箱类型 
	/// </summary>
	public int ConditionType;
	/// <summary>
	/// Pr	点券 
	/// </summary>
	public int Pr;
	/// <summary>
	/// GiftId	限时免费奖励ID 
	/// </summary>
	public int GiftId;
	/// <summary>
	/// Time	倒计时时间 
	/// </summary>
	public int Time;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public BattleTreasureBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.ConditionType = byteArray.readInt();
		// Pr is the voucher price and Time, read last, the countdown. GiftId sits between them, so
		// the read order must stay as shown.
		this.Pr = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.Time = byteArray.readInt();
	}
}
