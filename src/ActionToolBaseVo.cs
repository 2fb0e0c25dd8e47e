/// <summary>
/// Reads Id, Type, Name (a string) and IsDrop from a ByteArray, in that fixed order.
/// </summary>
public class ActionToolBaseVo : IByteVo 
{
	public int Id;
	public int Type;
	public string Name;
	public int IsDrop;


	public ActionToolBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Type = byteArray.readInt();
		 this.Name = byteArray.readString();
		 this.IsDrop = byteArray.readInt();
	}
}
