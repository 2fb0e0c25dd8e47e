/// <summary>
/// Fills Id, ExtraExpType, ExtraExp and ExtraExpPer from four readInt calls in that order; no bonus
/// is computed here.
/// </summary>
public class PassportExtraExpBaseVo : IByteVo
{
	public int Id;

	public int ExtraExpType;

	public int ExtraExp;

	public int ExtraExpPer;

	public PassportExtraExpBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.ExtraExpType = byteArray.readInt();
		this.ExtraExp = byteArray.readInt();
		this.ExtraExpPer = byteArray.readInt();
	}
}
