/// <summary>
/// Class <c>AstrologyBaseVo</c>	汉诺聚气者VO
/// </summary>
public class AstrologyBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Team	队别 
	/// </summary>
	public int Team;
	/// <summary>
	/// Name	名称 
	/// </summary>
	public string Name;
	/// <summary>
	/// ItemType	1 道具 2 武器 3英雄 
	/// </summary>
	public int ItemType;
	/// <summary>
	/// ItemId	道具ID 
	/// </summary>
	public int ItemId;
	/// <summary>
	/// ItemNum	道具数量 
	/// </summary>
	public int ItemNum;
	/// <summary>
	/// CostType	消耗类型 1元宝 2代金券 3熔炼石 
	/// </summary>
	public int CostType;
	/// <summary>
	/// Num	数量 
	/// </summary>
	public int Num;
	/// <summary>
	/// CostNum	消耗 
	/// </summary>
	public int CostNum;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public AstrologyBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		this.Team = byteArray.readInt();
		this.Name = byteArray.readString();
		// ItemType is 1 for an item, 2 for a weapon or 3 for a hero. No range check is made here.
		this.ItemType = byteArray.readInt();
		this.ItemId = byteArray.readInt();
		this.ItemNum = byteArray.readInt();
		// CostType picks 1 ingot, 2 voucher or 3 smelting stone. CostNum, read last, is the amount
		// of that currency.
		this.CostType = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.CostNum = byteArray.readInt();
	}
}
