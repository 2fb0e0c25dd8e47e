/// <summary>
/// Fills a record from a ByteArray with five integers read in order: Id, Devote, then AddDevote0,
/// AddDevote1 and AddDevote2 in that sequence.
/// </summary>
public class ArmyCommanderAddDevoteBaseVo : IByteVo 
{
	public int Id;
	public int Devote;
	public int AddDevote0;
	public int AddDevote1;
	public int AddDevote2;


	public ArmyCommanderAddDevoteBaseVo()
	{
	}

	public void fromData(ByteArray byteArray)
	{
		 this.Id = byteArray.readInt();
		 this.Devote = byteArray.readInt();
		 this.AddDevote0 = byteArray.readInt();
		 this.AddDevote1 = byteArray.readInt();
		 this.AddDevote2 = byteArray.readInt();
	}
}
