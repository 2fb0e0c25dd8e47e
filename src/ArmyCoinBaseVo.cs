/// <summary>
/// Reads Id and intValue as integers, then Des as a string, from a ByteArray.
/// </summary>
public class ArmyCoinBaseVo : IByteVo 
{
	public int Id;
	public int intValue;
	public string Des;


	public ArmyCoinBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.intValue = byteArray.readInt();
		 this.Des = byteArray.readString();
	}
}
