/*
 * Shows a minimap marker from a BattleSmallMapKuangItemVo with a tip that hides after its
 * TweenScale finishes. updateData always shows the sprite; while the object is enabled, each
 * SpecialStageChange event then shows it only when the task state is 1.
 */
using UnityEngine;

public class BattleSmallMapKuangItem : BattleSmallMapBaseItem
{
	public UISprite bgKuang;

	public GameObject tip;

	private BattleSmallMapKuangItemVo battleSmallMapKuangItemVo;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bgKuang",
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
		if (SingtonMgr.gameManager.getTaskState() == 1)
		{
			this.bgKuang.gameObject.SetActive(true);
		}
		else
		{
			this.bgKuang.gameObject.SetActive(false);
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
		this.battleSmallMapKuangItemVo = (data as BattleSmallMapKuangItemVo);
		if (this.battleSmallMapKuangItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bgKuang.spriteName = this.battleSmallMapKuangItemVo.strKuang;
		this.bgKuang.MakePixelPerfect();
		this.bgKuang.gameObject.SetActive(true);
		this.tip.SetActive(this.battleSmallMapKuangItemVo.tip);
	}
}
