/*
 * Copies startId, the count num and the isChatTypeNormal flag into an ArmyChatInfoListRequest,
 * attached to a new Request tagged MSG.ArmyChatInfoList.
 */
using protocol;

public class ArmyChatInfoListRqst : BaseRqst
{
    public ArmyChatInfoListRqst(int startId, int num, bool isChatTypeNormal) : base(MSG.ArmyChatInfoList)
    {
        this.request = new Request();

        ArmyChatInfoListRequest requestInfo = new ArmyChatInfoListRequest();
		requestInfo.startId = startId;
		requestInfo.num = num;
		requestInfo.isChatTypeNormal = isChatTypeNormal;
		this.request.armyChatInfoListRequest = requestInfo;
    }

}
