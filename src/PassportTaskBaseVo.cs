/// <summary>
/// Reads Id and TaskType as ints, then TaskName and TaskDesc as strings. It then reads six ints:
/// ConditionNum, isgo, go_ui, PassExp, IsTeamExtra and Repeat. Values are stored without checks,
/// and the read order is the record layout.
/// </summary>
public class PassportTaskBaseVo : IByteVo
{
	public int Id;

	public int TaskType;

	public string TaskName;

	public string TaskDesc;

	public int ConditionNum;

	public int isgo;

	public int go_ui;

	public int PassExp;

	public int IsTeamExtra;

	public int Repeat;

	public PassportTaskBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.TaskType = byteArray.readInt();
		this.TaskName = byteArray.readString();
		this.TaskDesc = byteArray.readString();
		this.ConditionNum = byteArray.readInt();
		this.isgo = byteArray.readInt();
		this.go_ui = byteArray.readInt();
		this.PassExp = byteArray.readInt();
		this.IsTeamExtra = byteArray.readInt();
		this.Repeat = byteArray.readInt();
	}
}
