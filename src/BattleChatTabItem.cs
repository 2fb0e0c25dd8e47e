/*
 * Tab button in the chat window's tab row. A click asks the battle view's chat panel to select
 * this item's tab. updateData keeps the data, or hides the button when the data is missing.
 */
using UnityEngine;

public class BattleChatTabItem : BaseTabItem
{
	private BattleChatTabItemVo battleChatTabItemVo;
	
	protected override void onClickItem(GameObject go)
	{
		View.battleView.battleChatPanel.selectTab(battleChatTabItemVo.battleChatTabEnum);
	}

	public override void updateData(System.Object data)
	{
		base.updateData(data);

		battleChatTabItemVo = data as BattleChatTabItemVo;
		if (battleChatTabItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
	}
}
