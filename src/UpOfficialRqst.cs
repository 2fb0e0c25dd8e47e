/*
 * Builds a rank upgrade for officialId, with isUseDiam carried alongside, wrapped in an
 * UpOfficialRequest under MSG.UpOfficial.
 */
using protocol;

/// <summary>
/// 官衔升级
/// </summary>
public class UpOfficialRqst : BaseRqst {
	public UpOfficialRqst(int officialId, bool isUseDiam) : base(MSG.UpOfficial) {
		request = new Request();
		UpOfficialRequest realRequest = new UpOfficialRequest();
		realRequest.officialId = officialId;
		realRequest.isUseDiam = isUseDiam;
		request.upOfficialRequest = realRequest;
	}
}
