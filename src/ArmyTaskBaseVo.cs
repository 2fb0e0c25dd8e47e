/// <summary>
/// Class <c>ArmyTaskBaseVo</c>	公会任务VO
/// </summary>
public class ArmyTaskBaseVo : IByteVo {
	/// <summary>
	/// Id	编号 
	/// </summary>
	public int Id;
	/// <summary>
	/// TaskName	任务名称 
	/// </summary>
	public string TaskName;
	/// <summary>
	/// TaskDesc	任务描述 
	/// </summary>
	public string TaskDesc;
	/// <summary>
	/// TaskType	任务类型 
	/// </summary>
	public int TaskType;
	/// <summary>
	/// ConditionNum	条件数量 
	/// </summary>
	public int ConditionNum;
	/// <summary>
	/// TaskAward	任务奖励 
	/// </summary>
	public int TaskAward;
	/// <summary>
	/// Num	最大领取数量 
	/// </summary>
	public int Num;
	/// <summary>
	/// Acitve	活跃度 
	/// </summary>
	public int Acitve;
	/// <summary>
	/// Sort	排序 
	/// </summary>
	public int Sort;
	/// <summary>
    /// 默认构造函数
    /// </summary>
	public ArmyTaskBaseVo() {
	}
	/// <summary>
    /// fromData 将字节流还原为对象
    /// </summary>
    /// <param name="byteArray">传入的字节流，大概是这个样子</param>
	public void fromData(ByteArray byteArray) {
		this.Id = byteArray.readInt();
		// The two strings follow Id directly, name then description. Swapping them raises no
		// error, but each text ends up in the other's field.
		this.TaskName = byteArray.readString();
		this.TaskDesc = byteArray.readString();
		this.TaskType = byteArray.readInt();
		this.ConditionNum = byteArray.readInt();
		this.TaskAward = byteArray.readInt();
		this.Num = byteArray.readInt();
		// Num caps how many rewards can be claimed. Sort is read last and holds the ordering
		// value.
		this.Acitve = byteArray.readInt();
		this.Sort = byteArray.readInt();
	}
}
