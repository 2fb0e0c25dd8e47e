/// <summary>
/// Reads an integer Id, then the strings Desc and Text, from a ByteArray.
/// </summary>
public class ErrorBaseVo : IByteVo 
{
	public int Id;
	public string Desc;
	public string Text;


	public ErrorBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Desc = byteArray.readString();
		 this.Text = byteArray.readString();
	}
}
