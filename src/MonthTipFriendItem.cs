/*
 * Friend row used to pick a gift target. The Vo wraps a CommonFriend and picks a name label
 * offset. The item hides itself when given no Vo, and on click it stores the friend on the proxy
 * and opens the present panel.
 */
using UnityEngine;
using protocol;

public class MonthTipFriendItemVo : BaseFriendItemVo
{
	public CommonFriend commonfriend;
	public MonthTipFriendItemVo (CommonFriend commonFriend) : base (commonFriend)
	{
		this.commonfriend = commonFriend;
		
		// The x offset depends on the badge: -23 with showVip, otherwise -7 for yearly blue VIP,
		// -25 for plain blue VIP, and -47 with no badge.
		var labNamePosition = showVip ? -23f : showBlueVip ? showBlueVipYear ? -7f : -25f : -47f;
		namePosition = new Vector3 (labNamePosition, 11, 0);
	}
}

public class MonthTipFriendItem : BaseFriendItem
{
	public GameObject btnPresent;

	MonthTipFriendItemVo shopTipFriendItemVo;

	protected override void initItem ()
	{
		base.initItem ();
		
		Utils.setUiItemWithSameName (this, new string[] {"btnPresent"}, string.Empty);
		UIEventListener.Get (btnPresent).onClick = onClickPresent;
	}

	void onClickPresent (GameObject go)
	{
		// presentFriend must be set before the panel opens, because the panel's redraw reads it
		// for the user item.
		Proxy.monthCardTipProxy.presentFriend = shopTipFriendItemVo.commonfriend;
		View.monthCardTipView.shopTipPresentPanel.show ();
	}

	#region UI Event

	void Awake ()
	{
		init ();
	}

	#endregion

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		shopTipFriendItemVo = data as MonthTipFriendItemVo;
		if (shopTipFriendItemVo == null) {
			this.gameObject.SetActive (false);
			return;
		}
		this.gameObject.SetActive (true);
		labName.transform.localPosition = shopTipFriendItemVo.namePosition;
	}
}
