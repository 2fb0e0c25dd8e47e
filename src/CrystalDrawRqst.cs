/// <summary>
/// Sends an isMulti flag under CrystalDraw in a CrystalDrawRequest on a new protocol.Request.
/// </summary>
public class CrystalDrawRqst : BaseRqst
{
	public CrystalDrawRqst(bool isMulti) : base(protocol.MSG.CrystalDraw)
	{
		request = new protocol.Request();
		protocol.CrystalDrawRequest crystalDrawRequest = new protocol.CrystalDrawRequest();
		crystalDrawRequest.isMulti = isMulti;
		request.crystalDrawRequest = crystalDrawRequest;
	}
}
