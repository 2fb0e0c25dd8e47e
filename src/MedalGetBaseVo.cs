/// <summary>
/// Fills Id, MType and Num, then Pr1 through Pr5 as five consecutive values, then XNum, all with
/// readInt in that order. Nothing here checks or totals the Pr values.
/// </summary>
public class MedalGetBaseVo : IByteVo
{
	public int Id;

	public int MType;

	public int Num;

	public int Pr1;

	public int Pr2;

	public int Pr3;

	public int Pr4;

	public int Pr5;

	public int XNum;

	public MedalGetBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		this.Id = byteArray.readInt();
		this.MType = byteArray.readInt();
		this.Num = byteArray.readInt();
		this.Pr1 = byteArray.readInt();
		this.Pr2 = byteArray.readInt();
		this.Pr3 = byteArray.readInt();
		this.Pr4 = byteArray.readInt();
		this.Pr5 = byteArray.readInt();
		this.XNum = byteArray.readInt();
	}
}
