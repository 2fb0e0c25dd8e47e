/*
 * Separator row for the chat action menu; it carries no data and is shown whenever its value
 * object is present.
 */
using UnityEngine;

public class IndexSceneChatLineItemVo
{
}

public class IndexSceneChatLineItem : BaseItemRender
{
	private bool isInit = false;

	private void init()
	{
		if (isInit) { return; }
		isInit = true;
	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();

		IndexSceneChatLineItemVo itemVo = data as IndexSceneChatLineItemVo;

		if (itemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
	}
}
