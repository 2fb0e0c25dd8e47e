/*
 * ShopMysteryHornItemVo turns one store log entry into a single line of coloured label text.
 * ShopMysteryHornItem shows that text when given such a VO and hides itself for any other data. It
 * also deactivates itself when its TweenPosition finishes, so each entry leaves view after its
 * tween.
 */
using UnityEngine;

public class ShopMysteryHornItemVo
{
	public string labContent;
	public ShopMysteryHornItemVo (protocol.CommonMysteryStoreLog commonMysteryStoreLog)
	{
		// The [rrggbb]...[-] tags colour the text. The name fills {0} and dis fills {1}.
		labContent = string.Format ("[b5f9ff]恭喜{0}获得超低折扣[-][fff600]{1}折[-]", commonMysteryStoreLog.name, commonMysteryStoreLog.dis);
	}
}

public class ShopMysteryHornItem :BaseItemRender
{
	public UILabel labContent;

	public TweenPosition tweenPosition;

	private bool isInit = false;
	public ShopMysteryHornItem ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		tweenPosition = this.GetComponent<TweenPosition> ();
		Utils.setUiItemWithSameName (this, new string[] {"labContent", });
		// Registered once through the init guard, so onFinish is not added twice.
		EventDelegate.Add (tweenPosition.onFinished, onFinish);
	}

	private void onFinish ()
	{
		this.gameObject.SetActive (false);
	}

	void Awake ()
	{
		init ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		ShopMysteryHornItemVo vo = data as ShopMysteryHornItemVo;
		if (vo == null) {
			this.gameObject.SetActive (false);
			return;
		}
		this.gameObject.SetActive (true);
		labContent.text = vo.labContent;
	}
}
