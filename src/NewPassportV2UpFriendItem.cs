/*
 * Friend row for gifting a passport upgrade. Its data object positions the name label according to
 * the friend's VIP flags. Clicking present stores the friend in the proxy first and then asks the
 * server for that friend's grade; the proxy's grade handler and the present panel both rely on
 * that stored friend.
 */
using protocol;
using UnityEngine;

public class NewPassportV2UpFriendItemVo : BaseFriendItemVo
{
    public CommonFriend commonfriend;

    public NewPassportV2UpFriendItemVo(CommonFriend commonFriend) 
        : base(commonFriend)
    {
        this.commonfriend = commonFriend;
        // showVip takes priority over the blue flags. Examples: showVip gives -23; blue VIP yearly
        // gives -7; blue VIP non-yearly gives -25; no VIP at all gives -47.
        float vipOffset = showVip ? -23 : showBlueVip ? (showBlueVipYear ? -7 : -25) : -47;
        namePosition = new UnityEngine.Vector3(vipOffset, 11f, 0f);
    }
}

public class NewPassportV2UpFriendItem : BaseFriendItem
{
    public GameObject btnPresent;

    NewPassportV2UpFriendItemVo passportUpFriendItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[]{
            "btnPresent",
        });
        UIEventListener.Get(this.btnPresent).onClick = onClickPresent;
    }

    void onClickPresent(UnityEngine.GameObject go)
    {
        // Stored before the request is sent, because the reply handler and the present panel read
        // presentFriend, not this row.
        Proxy.newPassportV2Proxy.presentFriend = this.passportUpFriendItemVo.commonfriend;
        new PassportGradeGetRqst(Proxy.newPassportV2Proxy.presentFriend.uid).send();
    }

    void Awake()
    {
        init();
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        init();
        passportUpFriendItemVo = data as NewPassportV2UpFriendItemVo;
        if (passportUpFriendItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }
        // Reached only with valid data, because the null case returns early.
        labName.transform.localPosition = passportUpFriendItemVo.namePosition;
    }
}
