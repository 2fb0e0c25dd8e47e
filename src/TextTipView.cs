using UnityEngine;
using SGF;

/// <summary>
/// View holding a dynamic list of TextTipItem entries. Each added text becomes a TextTipItemVo, and
/// hiding the view clears every item and zeroes the proxy's tip count.
/// </summary>
public class TextTipView : UIBaseView
{
	public DataDynamic textInfos;

	public TextTipView()
	{

	}

	private void Awake()
	{
		Utils.setUiItemWithSameName(this,new string[]{"textInfos"},string.Empty);
		textInfos.init(typeof(TextTipItem));
	}

	public override void show()
	{
		base.show();
		redraw();
	}

	public override void hide()
	{
		base.hide();
		textInfos.clearAll();
		Proxy.textTipProxy.clearText();
	}

	public void addText(string text)
	{
		textInfos.addData(new TextTipItemVo(text));
	}

	public void redraw()
	{

	}
}
