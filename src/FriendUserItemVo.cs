/*
 * Sets the name label's x offset by VIP flags: 79 for VIP, 78.5 for yearly blue, 59.2 for blue,
 * otherwise 44.
 */
using UnityEngine;
using protocol;

public class FriendUserItemVo : MyUserItemVo
{
    public FriendUserItemVo()
        : base()
    {
        namePosition = showVip ? new Vector3(79f, 19f, 0) : new Vector3(44f, 19f, 0);
		float hnamePositionX = showVip ? 79f : showBlueVip ? (showBlueVipYear? 78.5f:59.2f) : 44f;
		namePosition = new Vector3 (hnamePositionX, 19f, 0);
    }
}
