/*
 * Shows a minimap marker for a BattleSmallMapHoldItemVo and repaints it when a JudianDetail event
 * with the same id arrives. The new state is written back into the vo before redraw copies its
 * sprite name and color.
 */
using UnityEngine;

public class BattleSmallMapHoldItem : BattleSmallMapBaseItem
{
	public UISprite bg;

	private BattleSmallMapHoldItemVo battleSmallMapHoldItemVo;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bg"
		}, string.Empty);
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.JudianDetail, new VelvitroEvent(this.onJudianDetail), 0);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.JudianDetail, new VelvitroEvent(this.onJudianDetail));
	}

	private void onJudianDetail(GameEventArgs e)
	{
		JudianDetail judianDetail = e.data as JudianDetail;
		// Events for other ids are ignored; the handler reads the vo, so updateData must have
		// given this item data first.
		if (judianDetail.id != this.battleSmallMapHoldItemVo.id)
		{
			return;
		}
		this.battleSmallMapHoldItemVo.init(judianDetail.id, judianDetail.state);
		this.redraw();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapHoldItemVo = (data as BattleSmallMapHoldItemVo);
		if (this.battleSmallMapHoldItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.redraw();
	}

	private void redraw()
	{
		this.bg.spriteName = this.battleSmallMapHoldItemVo.bg;
		this.bg.color = this.battleSmallMapHoldItemVo.bgColor;
	}
}
