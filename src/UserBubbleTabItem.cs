/*
 * A bubble tab cell that keeps its vo on each update and, when clicked, asks the bubble panel to
 * switch to that vo's type.
 */
using UnityEngine;

public class UserBubbleTabItem : BaseTabItem
{
	private UserBubbleTabItemVo userBubbleTabItemVo;

	protected override void onClickItem (GameObject go)
	{
		View.userView.userDataPanel.userBubblePanel.selectTab (userBubbleTabItemVo.type);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		userBubbleTabItemVo = data as UserBubbleTabItemVo;
		if (userBubbleTabItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
	}
}
