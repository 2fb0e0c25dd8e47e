/// <summary>
/// Sends an id and a times count under ChipFuseConvert; both ints are copied without checks into a
/// new protocol.Request.
/// </summary>
public class ChipFuseConvertRqst : BaseRqst
{
	public ChipFuseConvertRqst(int id, int times) : base(protocol.MSG.ChipFuseConvert)
	{
		request = new protocol.Request();
		protocol.ChipFuseConvertRequest chipFuseConvertRequest = new protocol.ChipFuseConvertRequest();
		chipFuseConvertRequest.id = id;
		chipFuseConvertRequest.times = times;
		request.chipFuseConvertRequest = chipFuseConvertRequest;
	}
}
