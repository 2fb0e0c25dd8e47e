/// <summary>
/// Fills ten int fields, Id through Coefficient, from consecutive readInt calls in declaration
/// order. Values are stored exactly as read; this class does no arithmetic on Chance, Coefficient
/// or any other field.
/// </summary>
public class LuckbaokuBaseVo : IByteVo
{
	public int Id;

	public int Value;

	public int Rated;

	public int First;

	public int Chance;

	public int Gratis;

	public int Diam;

	public int Spar;

	public int Time;

	public int Coefficient;

	public LuckbaokuBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.Value = byteArray.readInt();
		this.Rated = byteArray.readInt();
		this.First = byteArray.readInt();
		this.Chance = byteArray.readInt();
		this.Gratis = byteArray.readInt();
		this.Diam = byteArray.readInt();
		this.Spar = byteArray.readInt();
		this.Time = byteArray.readInt();
		this.Coefficient = byteArray.readInt();
	}
}
