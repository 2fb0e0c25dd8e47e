/*
 * Turns a notice-log entry into a line of NGUI coloured rich text, using different wording when
 * log.isBigCrit is set. ObonHornItem displays that line and deactivates itself when its position
 * tween finishes.
 */
using System;
using UnityEngine;
using protocol;

public class ObonHornItemVo
{
	public string labContent;

	public ObonHornItemVo(CommonEventNoticeLog log)
	{
		if (log.isBigCrit)
		{
			// Fills in the log's player name and the item name looked up through
			// userProxy.getItemName from itemType and itemId.
			labContent = string.Format("{0}原力[f30025]大爆击![-]小僵尸顺利回家，获得传说皮肤：[fffc00]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
		}
		else
		{
			labContent = string.Format("[47cdff]{0}[-]成功指引小僵尸回家，获得传说皮肤：[fffc00]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
		}
	}
}

public class ObonHornItem : BaseItemRender
{
	public UILabel labContent;
	public TweenPosition tweenPosition;
	private bool isInit = false;
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[] { "labContent" });
		EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}

	private void onFinish()
	{
		gameObject.SetActive(false);
	}

	private void Awake()
	{
		init();
	}

	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();

		ObonHornItemVo vo = data as ObonHornItemVo;
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		labContent.text = vo.labContent;
	}
}
