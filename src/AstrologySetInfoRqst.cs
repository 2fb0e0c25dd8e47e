/*
 * Wraps the ClientInfo string in an AstrologySetInfoRequest and attaches it to a new Request
 * tagged MSG.AstrologySetInfo.
 */
using protocol;

public class AstrologySetInfoRqst : BaseRqst
{
    public AstrologySetInfoRqst(string ClientInfo) : base(MSG.AstrologySetInfo)
    {
        this.request = new Request();

        AstrologySetInfoRequest requestInfo = new AstrologySetInfoRequest();
		requestInfo.ClientInfo = ClientInfo;
		this.request.astrologySetInfoRequest = requestInfo;
    }

}
