/*
 * Tab button for the army panel. While the prepare view is open, a click passes its vo's state to
 * the army panel's selectTab.
 */
using UnityEngine;

public class BattlePrepareArmyTabItem : BaseTabItem 
{
	private BattlePrepareArmyTabItemVo vo;

	public BattlePrepareArmyTabItem()
	{
	}

	protected override void onClickItem(GameObject go)
	{
		if (View.battlePrepareView != null)
		{
            View.battlePrepareView.battlePrepareArmyPanel.selectTab(vo.battlePrepareArmyEnum);
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);

		// The vo is kept for the click handler, and data that is not a tab vo hides the button.
		vo = data as BattlePrepareArmyTabItemVo;

		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
	}
}
