/*
 * Shows a minimap marker from a BattleSmallMapICUItemVo with a tip that hides after its TweenScale
 * finishes. updateData always shows the sprite; while the object is enabled, each
 * SpecialStageChange event then shows it only when the task state is 3.
 */
using UnityEngine;

public class BattleSmallMapICUItem : BattleSmallMapBaseItem
{
	public UISprite bgICU;

	public GameObject tip;

	private BattleSmallMapICUItemVo battleSmallMapICUItemVo;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bgICU",
			"tip"
		}, string.Empty);
		// The tip must carry a TweenScale; when that tween finishes, onScaleFinished turns the tip
		// off.
		TweenScale component = this.tip.GetComponent<TweenScale>();
		EventDelegate.Add(component.onFinished, new EventDelegate.Callback(this.onScaleFinished));
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onWaveShow), 0);
	}

	private void onWaveShow(GameEventArgs e)
	{
		// Until the first stage change after an updateData, the sprite stays visible whatever the
		// task state is.
		if (SingtonMgr.gameManager.getTaskState() == 3)
		{
			this.bgICU.gameObject.SetActive(true);
		}
		else
		{
			this.bgICU.gameObject.SetActive(false);
		}
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onWaveShow));
	}

	private void onScaleFinished()
	{
		this.tip.SetActive(false);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapICUItemVo = (data as BattleSmallMapICUItemVo);
		if (this.battleSmallMapICUItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bgICU.spriteName = this.battleSmallMapICUItemVo.strICU;
		this.bgICU.MakePixelPerfect();
		this.bgICU.gameObject.SetActive(true);
		this.tip.SetActive(this.battleSmallMapICUItemVo.tip);
	}
}
