using UnityEngine;

/// <summary>
/// Tab button that forwards its click to ArmyDepotView.selectTab; its highlight comes from the VO.
/// </summary>
public class ArmyDepotTabItem : BaseTabItem
{
	private ArmyDepotTabItemVo armyDepotTabItemVo;

	protected override void onClickItem(GameObject go)
	{
		View.armyDepotView.selectTab(this.armyDepotTabItemVo.armyDepotTabEnum);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.armyDepotTabItemVo = (data as ArmyDepotTabItemVo);
		if (this.armyDepotTabItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
	}
}
