/// <summary>
/// Sends an id and a num count under EasyConvert, both copied unchanged into a new
/// protocol.Request.
/// </summary>
public class EasyConvertRqst : BaseRqst
{
	public EasyConvertRqst(int id, int num) : base(protocol.MSG.EasyConvert)
	{
		request = new protocol.Request();
		protocol.EasyConvertRequest easyConvertRequest = new protocol.EasyConvertRequest();
		easyConvertRequest.id = id;
		easyConvertRequest.num = num;
		request.easyConvertRequest = easyConvertRequest;
	}
}
