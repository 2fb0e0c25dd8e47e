/// <summary>
/// Class <c>ArmyWarehouseBaseVo</c>	星战仓库VO
/// </summary>
public class ArmyWarehouseBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// ItemType	道具类型 
	/// </summary>
	public int ItemType;
	/// <summary>
	/// ItemId	道具Id 
	/// </summary>
	public int ItemId;
	/// <summary>
	/// ItemNum	道具数量 
	/// </summary>
	public int ItemNum;
	/// <summary>
	/// Name	名称 
	/// </summary>
	public string Name;
	/// <summary>
	/// NeedDevote	捐献贡献值 
	/// </summary>
	public int NeedDevote;
	/// <summary>
	/// IsDonate	是否可捐献 
	/// </summary>
	public int IsDonate;
	/// <summary>
	/// Cost	消耗公会贡献值 
	/// </summary>
	public int Cost;
	/// <summary>
	/// NeedJunling	兑换消耗军令 
	/// </summary>
	public int NeedJunling;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyWarehouseBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		// Name is the single string, read between ItemNum and NeedDevote. The ints after it line
		// up only once it is consumed.
		this.Name = byteArray.readString();
		this.NeedDevote = byteArray.readInt();
		// IsDonate is stored as an int rather than a bool. The value is kept exactly as read.
		this.IsDonate = byteArray.readInt();
		this.Cost = byteArray.readInt();
		this.NeedJunling = byteArray.readInt();
	}
}
