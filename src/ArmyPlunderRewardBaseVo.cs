/// <summary>
/// Class <c>ArmyPlunderRewardBaseVo</c>	星战鱼塘奖励VO
/// </summary>
public class ArmyPlunderRewardBaseVo : IByteVo {
	/// <summary>
	/// Id	编号ID 
	/// </summary>
	public int Id;
	/// <summary>
	/// Grade	鱼塘等级 
	/// </summary>
	public int Grade;
	/// <summary>
	/// StartScore	开始评分 
	/// </summary>
	public int StartScore;
	/// <summary>
	/// EndScore	结束评分 
	/// </summary>
	public int EndScore;
	/// <summary>
	/// GiftId	额外奖励 
	/// </summary>
	public int GiftId;
	/// <summary>
	/// Contribute	贡献值 
	/// </summary>
	public int Contribute;
	/// <summary>
	/// Material1	原料 
	/// </summary>
	public string Material1;
	/// <summary>
	/// Material2	原料 
	/// </summary>
	public string Material2;
	/// <summary>
	/// Material3	原料 
	/// </summary>
	public string Material3;
	/// <summary>
	/// Material4	原料 
	/// </summary>
	public string Material4;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyPlunderRewardBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.Grade = byteArray.readInt();
		// StartScore and EndScore give the score band for one pond grade. They are ints read in
		// that order.
		this.StartScore = byteArray.readInt();
		this.EndScore = byteArray.readInt();
		this.GiftId = byteArray.readInt();
		this.Contribute = byteArray.readInt();
		// All four materials are strings read after the six ints. They must be consumed in
		// sequence for the record to end at the right place.
		this.Material1 = byteArray.readString();
		this.Material2 = byteArray.readString();
		this.Material3 = byteArray.readString();
		this.Material4 = byteArray.readString();
	}
}
