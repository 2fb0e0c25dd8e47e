/*
 * Item renderer for one floating text tip. It shows the VO's text, or hides itself when the data
 * is not a TextTipItemVo, and 2.6 seconds after showing it tells the tip proxy that one tip is
 * gone.
 */
using UnityEngine;
using System.Collections;
using SGF;

public class TextTipItem : BaseItemRender
{
	public UILabel labText;
	bool isInit;
	
	public TextTipItem()
	{
	}
	
	void init()
	{
		if(isInit)
			return;
		isInit = true;
		
		Utils.setUiItemWithSameName(this,new string[]{"labText"},string.Empty);
	}
	
	void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		TextTipItemVo itemVo = data as TextTipItemVo;
		if(itemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		labText.text = itemVo.labText;

		StartCoroutine(delayClose());
	}

	IEnumerator delayClose()
	{
		yield return new WaitForSeconds(2.6f);
		Proxy.textTipProxy.removeText();
	}
}
