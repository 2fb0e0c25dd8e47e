/*
 * Renders one "value added" popup line for the NATIONAL_DAY view. GuoQingHpItemVo carries the
 * amount, and the item deactivates itself when its TweenPosition finishes. It follows the same
 * lazy, guarded init used by GuoQingHornItem.
 */
using UnityEngine;

public class GuoQingHpItemVo
{
	public int addValue;

	public GuoQingHpItemVo(int addValue)
	{
		this.addValue = addValue;
	}
}

public class GuoQingHpItem : BaseItemRender {
	public UILabel tip;

	private TweenPosition tweenPosition;

	private bool isInit = false;

	private void init()
	{
		if(isInit)
		{
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[]{"tip"});
		EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}

	void onFinish()
	{
		gameObject.SetActive(false);
	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		// Data that is not a GuoQingHpItemVo hides the popup.
		GuoQingHpItemVo vo = data as GuoQingHpItemVo;
		if(vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		tip.text = string.Format("[-]挂起灯笼，增加了[ff5478]{0}点喜庆值", vo.addValue);
	}
}
