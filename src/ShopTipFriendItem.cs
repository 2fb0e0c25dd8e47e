/*
 * Friend rows for the gift flow: the vo picks the name label offset from the VIP flags, and the
 * item places that label. Its present button records the chosen friend and then opens the present
 * panel.
 */
using UnityEngine;


//好友 vo
public class ShopTipFriendItemVo : BaseFriendItemVo
{
    public protocol.CommonFriend commonfriend;
    public ShopTipFriendItemVo(protocol.CommonFriend commonFriend):base(commonFriend)
    {
        this.commonfriend = commonFriend;
        // The name x depends on badges: VIP gives -23; otherwise blue VIP gives -7 with the yearly
        // flag or -25 without; no badge gives -47.
        float nameX = showVip ? -23 : (showBlueVip ? (showBlueVipYear ? -7:-25) : -47);
        this.namePosition = new Vector3(nameX, 11, 0);
    }
}
//好友 item
public class ShopTipFriendItem : BaseFriendItem
{
    public GameObject btnPresent;

    private ShopTipFriendItemVo shopTipFriendItemVo;


    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnPresent" });
        UIEventListener.Get(this.btnPresent).onClick = this.onClickPresent;
    }

    private void onClickPresent(GameObject go)
    {
        // presentFriend must be set before show, because the present panel's redraw reads it to
        // fill its user item.
        Proxy.shopTipProxy.presentFriend = this.shopTipFriendItemVo.commonfriend;
        View.shopTipView.shopTipPresentPanel.show();
    }

    void Awake()
	{
        this.init();
	}
    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.shopTipFriendItemVo = data as ShopTipFriendItemVo;
        if (this.shopTipFriendItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.labName.transform.localPosition = this.shopTipFriendItemVo.namePosition;
    }
}
