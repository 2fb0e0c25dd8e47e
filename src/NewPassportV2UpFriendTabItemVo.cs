/*
 * Tab item for the friend upgrade panel; it starts selected when its tab value equals the proxy's
 * selectedFriendTab.
 */
using UnityEngine;

public class NewPassportV2UpFriendTabItemVo : BaseTabItemVo
{

    public PassportUpFriendTabEnum passportUpFriendTabEnum;

    public NewPassportV2UpFriendTabItemVo(string labName, PassportUpFriendTabEnum passportUpFriendTabEnum) : base(labName, passportUpFriendTabEnum == Proxy.newPassportV2Proxy.selectedFriendTab, 0)
    {
        this.passportUpFriendTabEnum = passportUpFriendTabEnum;
    }
}
