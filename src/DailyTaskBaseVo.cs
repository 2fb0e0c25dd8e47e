/// <summary>
/// Loads one record from a ByteArray by reading fourteen fields in declaration order. TaskName and
/// TaskDesc are strings read right after Id, and QuDao and TargetText are strings read last. Id and
/// the nine fields from TaskType through Acti, including isgo and go_ui, are integer reads. The
/// read sequence must match the stream's layout field for field.
/// </summary>
public class DailyTaskBaseVo : IByteVo 
{
	public int Id;
	public string TaskName;
	public string TaskDesc;
	public int TaskType;
	public int ConditionNum;
	public int IsRepeat;
	public int TaskAward;
	public int TypeId;
	public int Num;
	public int isgo;
	public int go_ui;
	public int Acti;
	public string QuDao;
	public string TargetText;


	public DailyTaskBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.TaskName = byteArray.readString();
		 this.TaskDesc = byteArray.readString();
		 this.TaskType = byteArray.readInt();
		 this.ConditionNum = byteArray.readInt();
		 this.IsRepeat = byteArray.readInt();
		 this.TaskAward = byteArray.readInt();
		 this.TypeId = byteArray.readInt();
		 this.Num = byteArray.readInt();
		 this.isgo = byteArray.readInt();
		 this.go_ui = byteArray.readInt();
		 this.Acti = byteArray.readInt();
		 this.QuDao = byteArray.readString();
		 this.TargetText = byteArray.readString();
	}
}
