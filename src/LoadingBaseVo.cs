/// <summary>
/// Reads an int Id, then Describe as a string, in that order.
/// </summary>
public class LoadingBaseVo : IByteVo
{
	public int Id;

	public string Describe;

	public LoadingBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Describe = byteArray.readString();
	}
}
