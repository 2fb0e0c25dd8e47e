/*
 * A battle-type tab cell that keeps its vo on each update and, when clicked, asks the battle panel
 * to switch to that vo's battle type.
 */
using UnityEngine;

public class UserBattleTabItem : BaseTabItem
{
	private UserBattleTabItemVo userBattleTabItemVo;

	protected override void onClickItem (GameObject go)
	{
		View.userView.userBattlePanel.selectTab (userBattleTabItemVo.battleType);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		userBattleTabItemVo = data as UserBattleTabItemVo;
		if (userBattleTabItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
	}
}
