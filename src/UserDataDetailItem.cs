/*
 * Builds the profile header's view model from a UserInfoBaseResponse and applies it: the item
 * moves its name label to a position that depends on which badges show, and fills the like count
 * when that label exists.
 */
using UnityEngine;
using protocol;


public class UserDataDetailItemVo : UserItemVo
{
    public UserDataDetailItemVo(UserInfoBaseResponse userInfoBaseResponse)
    {
        init(userInfoBaseResponse.name, userInfoBaseResponse.headImage,
        userInfoBaseResponse.headBoxId, userInfoBaseResponse.vipLevel, userInfoBaseResponse.blueVipType,
        userInfoBaseResponse.blueVipLevel, userInfoBaseResponse.isBlueYearVip, userInfoBaseResponse.chatBoxId);

        int commonData = userInfoBaseResponse.exp;
        // The exp total is looked up in ExpBaseMap by the response's level.
        int totalData = BaseData.ExpBaseMap[userInfoBaseResponse.level].Exp;

        initUser(commonData, totalData, userInfoBaseResponse.level);

        // The x offset is 112 when the vip badge shows; otherwise 133 for a yearly blue vip, 99
        // for other blue vip, and 72 with no badge.
        float offsetX = showVip ? 112 : showBlueVip ? (showBlueVipYear ? 133 : 99) : 72;

        namePosition = new Vector3(offsetX, 33, 0);
        this.supportNum = userInfoBaseResponse.supportNum;
    }
}

public class UserDataDetailItem : UserItem
{
    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        UserDataDetailItemVo userDataDetailItemVo = data as UserDataDetailItemVo;

        if (userDataDetailItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labName.transform.localPosition = userDataDetailItemVo.namePosition;
        // Unity's object truth test, so items without this label simply skip the like count.
        if (Txt_LikeNum)
        {
            Txt_LikeNum.text = userDataDetailItemVo.supportNum.ToString();
        }
    }
}
