/*
 * Renders one scrolling notice line. updateData shows the text, or hides the item for data that is
 * not a ZhongQiuHornItemVo, and the item hides itself when its TweenPosition finishes.
 */
using UnityEngine;

public class ZhongQiuHornItem : BaseItemRender
{
	public UILabel labContent;
	public TweenPosition tweenPosition;

	bool isInit;

	public ZhongQiuHornItem() :base(){
	}

	void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition> ();
		Utils.setUiItemWithSameName(this, new string[]{"labContent"},string.Empty);
		EventDelegate.Add (tweenPosition.onFinished, onFinish);
	}

	private void onFinish(){
		gameObject.SetActive (false);
	}

	void Awake() {
		init ();
	}

	public override void updateData (object data){
		base.updateData (data);
		// Guarded by isInit, so fields are bound even if data arrives before Awake.
		init ();
		ZhongQiuHornItemVo vo = data as ZhongQiuHornItemVo;
		if (vo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		labContent.text = vo.labContent;
	}
}
