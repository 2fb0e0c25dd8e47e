/// <summary>
/// Class <c>BlueVipBaseVo</c>	蓝色vip
/// </summary>
public class BlueVipBaseVo : IByteVo {
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public BlueVipBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
	}
}
