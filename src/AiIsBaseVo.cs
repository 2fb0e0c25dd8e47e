/// <summary>
/// Class <c>AiIsBaseVo</c>	汉诺基地战机VO
/// </summary>
public class AiIsBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// IsXie	飞船左右闪避的几率 
	/// </summary>
	public float IsXie;
	/// <summary>
	/// IsDuo	飞船上下闪避的几率 
	/// </summary>
	public float IsDuo;
	/// <summary>
	/// IsJump	跳跃闪避的几率 
	/// </summary>
	public float IsJump;
	/// <summary>
	/// IsBei	技能闪避的几率 
	/// </summary>
	public float IsBei;
	/// <summary>
	/// IsPian	偏移时是否左右偏移 1是左 2是右 
	/// </summary>
	public int IsPian;
	/// <summary>
	/// ShitSpeed	飞船移动速度 
	/// </summary>
	public float ShitSpeed;
	/// <summary>
	/// JumpShit	跳跃移速，和下面的跳跃移动速度不是一个东西，这个速度主要用来做跳跃侧立闪时的速度 
	/// </summary>
	public float JumpShit;
	/// <summary>
	/// IsDao	每次键向导弹躲闪率 
	/// </summary>
	public float IsDao;
	/// <summary>
	/// IsLei	创遁躲闪率 
	/// </summary>
	public float IsLei;
	/// <summary>
	/// IsSan	创遁闪避延长时效 
	/// </summary>
	public float IsSan;
	/// <summary>
	/// AtkTower	防御塔攻击力加权 转生等级越小攻击力乘以该系数 解释：转生等级和该值每增加1该系数出生时提高该百分比示例 转生等级1 基础攻击力980 该值5 则最终实际攻击力为980（5*1%）=1029 转生等级5 基础攻击力980 则最终实际攻击力为980（5*5%）=1372 关卡等级和该值每增加1该系数出生时提高该百分比示例关卡等级1 基础攻击力980 该值5 则最终实际攻击力为980（5*1%）=1029 关卡等级2 基础攻击力980 则最终实际攻击力为980（5*2%）=1117 
	/// </summary>
	public float AtkTower;
	/// <summary>
	/// DefTower	防御塔防御力加权 转生等级越小防御力乘以该系数 解释：转生等级和该值每增加1该系数出生时提高该百分比示例 转生等级1 基础防御力980 该值5 则最终实际防御力为980（5*1%）=1029 转生等级5 基础防御力980 则最终实际防御力为980（5*5%）=1372 关卡等级和该值每增加1该系数出生时提高该百分比示例 关卡等级1 基础防御力980 该值5 则最终实际防御力为980（5*1%）=1029 关卡等级2 基础防御力980 则最终实际防御力为980（5*2%）=1117 
	/// </summary>
	public float DefTower;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public AiIsBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		// After Id the stream holds four floats, one int, then seven floats. readInt and readFloat
		// must match each slot exactly.
		this.Id = byteArray.readInt();
		this.IsXie = byteArray.readFloat();
		this.IsDuo = byteArray.readFloat();
		this.IsJump = byteArray.readFloat();
		this.IsBei = byteArray.readFloat();
		// IsPian is the only int inside the float run and holds 1 for left or 2 for right. It must
		// stay a readInt here, or the floats after it are misread.
		this.IsPian = byteArray.readInt();
		this.ShitSpeed = byteArray.readFloat();
		this.JumpShit = byteArray.readFloat();
		this.IsDao = byteArray.readFloat();
		this.IsLei = byteArray.readFloat();
		this.IsSan = byteArray.readFloat();
		// AtkTower and DefTower close the record as floats. They are kept exactly as read, with no
		// scaling applied here.
		this.AtkTower = byteArray.readFloat();
		this.DefTower = byteArray.readFloat();
	}
}
