/// <summary>
/// Class <c>ActionBoxBaseVo</c>	活跃度宝箱VO
/// </summary>
public class ActionBoxBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// HuoId	活跃度id 
	/// </summary>
	public int HuoId;
	/// <summary>
	/// Condition	类型 
	/// </summary>
	public int Condition;
	/// <summary>
	/// ConNumMin	最小值 
	/// </summary>
	public int ConNumMin;
	/// <summary>
	/// RankId	转生等级 
	/// </summary>
	public int RankId;
	/// <summary>
	/// ConNum2	数量 
	/// </summary>
	public int ConNum2;
	/// <summary>
	/// GiftId	奖励 
	/// </summary>
	public int GiftId;
	/// <summary>
	/// Time	倒计时时间（S） 
	/// </summary>
	public int Time;
	/// <summary>
	/// Cost	花费点券 
	/// </summary>
	public int Cost;
	/// <summary>
	/// ConditionDis	条件描述 
	/// </summary>
	public string ConditionDis;
	/// <summary>
	/// Require	情景描述 
	/// </summary>
	public string Require;
	/// <summary>
	/// Icon_id	图标id 
	/// </summary>
	public int Icon_id;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ActionBoxBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		// Nine ints come first, then two strings, then one int. Adding or reordering a read shifts
		// every value after it.
		this.Id = byteArray.readInt();
		this.HuoId = byteArray.readInt();
		this.Condition = byteArray.readInt();
		this.ConNumMin = byteArray.readInt();
		this.RankId = byteArray.readInt();
		this.ConNum2 = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.Time = byteArray.readInt();
		this.Cost = byteArray.readInt();
		// Both text fields sit between int fields, so Icon_id only lines up once both strings have
		// been consumed.
		this.ConditionDis = byteArray.readString();
		this.Require = byteArray.readString();
		this.Icon_id = byteArray.readInt();
	}
}
