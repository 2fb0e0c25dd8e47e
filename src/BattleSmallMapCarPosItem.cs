/*
 * Shows one minimap marker from a BattleSmallMapCarPosItemVo. updateData sets and shows the sprite
 * and the tip. While the object is enabled, a HideCarMiniPos event whose string data equals the
 * name of the vo's transform hides the sprite, and the tip turns itself off when its TweenScale
 * finishes.
 */
using UnityEngine;

public class BattleSmallMapCarPosItem : BattleSmallMapBaseItem
{
	public UISprite bgICU;

	public GameObject tip;

	private BattleSmallMapCarPosItemVo battleSmallMapCarPosItemVo;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bgICU",
			"tip"
		}, string.Empty);
		// The tip must carry a TweenScale; each time that tween finishes, onScaleFinished turns
		// the tip off, so a shown tip lasts one play of the tween.
		TweenScale component = this.tip.GetComponent<TweenScale>();
		EventDelegate.Add(component.onFinished, new EventDelegate.Callback(this.onScaleFinished));
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.HideCarMiniPos, new VelvitroEvent(this.onHideCardPos), 0);
	}

	private void onHideCardPos(GameEventArgs e)
	{
		if (this.battleSmallMapCarPosItemVo.t.name == (e.data as string))
		{
			this.bgICU.gameObject.SetActive(false);
		}
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.HideCarMiniPos, new VelvitroEvent(this.onHideCardPos));
	}

	private void onScaleFinished()
	{
		this.tip.SetActive(false);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapCarPosItemVo = (data as BattleSmallMapCarPosItemVo);
		if (this.battleSmallMapCarPosItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bgICU.spriteName = this.battleSmallMapCarPosItemVo.strICU;
		this.bgICU.MakePixelPerfect();
		this.bgICU.gameObject.SetActive(true);
		this.tip.SetActive(this.battleSmallMapCarPosItemVo.tip);
	}
}
