/*
 * Wraps the integer Confirm in an AstrologyAwardRequest and attaches it to a new Request tagged
 * MSG.AstrologyAward.
 */
using protocol;

public class AstrologyAwardRqst : BaseRqst
{
    public AstrologyAwardRqst(int Confirm) : base(MSG.AstrologyAward)
    {
        this.request = new Request();

        AstrologyAwardRequest requestInfo = new AstrologyAwardRequest();
        requestInfo.Confirm = Confirm;
        this.request.astrologyAwardRequest = requestInfo;
    }

}
