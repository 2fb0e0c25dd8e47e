/*
 * Builds a friend row for the passport upgrade gift list and handles its gift button. The view
 * object shifts the name label horizontally according to the VIP flags computed by the base friend
 * view object. Clicking gift stores the friend on the passport proxy and requests that friend's
 * passport grade. PassportUpPresentPanel later reads the stored friend.
 */
using protocol;
using UnityEngine;

public class PassportUpFriendItemVo : BaseFriendItemVo
{
    public CommonFriend commonfriend;
    public PassportUpFriendItemVo(CommonFriend commonFriend) : base(commonFriend)
    {
        commonfriend = commonFriend;
        // Name x offset: VIP -23. Otherwise, blue VIP with yearly -7, blue VIP without yearly -25,
        // and no VIP -47.
        float x = showVip ? -23f : showBlueVip ? (showBlueVipYear ? -7f : -25f) : -47f;
        namePosition = new Vector3(x, 11f, 0f);
    }
}

public class PassportUpFriendItem : BaseFriendItem
{
    public GameObject btnPresent;
    private PassportUpFriendItemVo passportUpFriendItemVo;
    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnPresent"}, string.Empty);
        UIEventListener.Get(btnPresent).onClick = onClickPresent;
    }

    private void onClickPresent(GameObject go)
    {
        // presentFriend must be set before the request is sent, because PassportUpPresentPanel
        // reads it and does not receive the friend directly.
        Proxy.passportProxy.presentFriend = passportUpFriendItemVo.commonfriend;
        new PassportGradeGetRqst(Proxy.passportProxy.presentFriend.uid).send();
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        passportUpFriendItemVo = (data as PassportUpFriendItemVo);
        if (passportUpFriendItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        labName.transform.localPosition = passportUpFriendItemVo.namePosition;
    }
}
