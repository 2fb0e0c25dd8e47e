using System;

/// <summary>
/// Class <c>BuffBaseVo</c>	X-buff
/// </summary>
public class BuffBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// Type	是否一次性效果 
	/// </summary>
	public int Type;
	/// <summary>
	/// Effect	效果串 
	/// </summary>
	public int Effect;
	/// <summary>
	/// Time	时间 
	/// </summary>
	public int Time;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public BuffBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		// Type marks whether the effect is one-off. All four fields are ints read in declaration
		// order.
		this.Type = byteArray.readInt();
		this.Effect = byteArray.readInt();
		this.Time = byteArray.readInt();
	}
}
