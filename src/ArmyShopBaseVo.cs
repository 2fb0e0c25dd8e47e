using System;

/// <summary>
/// Class <c>ArmyShopBaseVo</c>	公会兑换VO
/// </summary>
public class ArmyShopBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Type	兑换类型 
	/// </summary>
	public int Type;
	/// <summary>
	/// TypeId	兑换Id 
	/// </summary>
	public int TypeId;
	/// <summary>
	/// Num	每天限量 
	/// </summary>
	public int Num;
	/// <summary>
	/// JunLing	兑换所需军令 
	/// </summary>
	public int JunLing;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyShopBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.Type = byteArray.readInt();
		this.TypeId = byteArray.readInt();
		// Num is the per-day limit and JunLing the exchange cost. Both are ints and must stay in
		// this order to match the data.
		this.Num = byteArray.readInt();
		this.JunLing = byteArray.readInt();
	}
}
