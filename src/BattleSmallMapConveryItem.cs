/*
 * Shows or hides the convery child of a minimap marker: updateData sets it from the vo's
 * showConvery flag, and while enabled, a CsmOpen event turns it on.
 */
using UnityEngine;

public class BattleSmallMapConveryItem : BattleSmallMapBaseItem
{
	public GameObject convery;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"convery"
		}, string.Empty);
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.CsmOpen, new VelvitroEvent(this.onCsmOpen), 0);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.CsmOpen, new VelvitroEvent(this.onCsmOpen));
	}

	private void onCsmOpen(GameEventArgs e)
	{
		// No event here turns it back off; only a later updateData with showConvery false does.
		this.convery.SetActive(true);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		BattleSmallMapConveryItemVo battleSmallMapConveryItemVo = data as BattleSmallMapConveryItemVo;
		if (battleSmallMapConveryItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.convery.SetActive(battleSmallMapConveryItemVo.showConvery);
	}
}
