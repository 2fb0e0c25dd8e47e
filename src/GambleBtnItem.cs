/*
 * Shows one betting option of a match and turns a click into a bet request. updateData binds a
 * GambleBtnItemVo, hiding the button when it gets none, and colors it as open, picked or not
 * picked; a click dispatches GambleIn with the option index and match id.
 */
using UnityEngine;
using protocol;

public class GambleBtnItem : BaseItemRender {
	public UISprite bg;
	public UILabel bgText;
	public UILabel numText;

	/// <summary>
	/// Both Awake and updateData call init, so this flag makes the fields and click listener bind
	/// only once.
	/// </summary>
	bool isInit = false;
	GambleBtnItemVo vo;

	public GambleBtnItem() {}

	void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this,new string[]{"bg","bgText","numText"},string.Empty);
		UIEventListener.Get(gameObject).onClick=onClickGamble;
	}

	void onClickGamble(GameObject go){
		// A gambleIndex of 1 or more means a bet is already placed, so further clicks do nothing.
		if (vo.gambleIndex>=1) {
			return;
		}
		int costCoin = vo.index==1?1000:vo.index==2?5000:10000;
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.COIN,costCoin,true)) {
			Proxy.textTipProxy.addText("银币不足");
			return;
		}
		GamebleContent temp = new GamebleContent();
		temp.index = vo.index;
		temp.matchId = vo.matchId;
		Model.eventManager.dispatchEvent(new GameEventArgs (BaseEvent.GambleIn,temp));
	}

	void Awake () {
		init ();
	}

	public override void updateData(object data) {
		base.updateData(data);
		init ();
		vo = data as GambleBtnItemVo;
		if (vo==null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		numText.text = vo.index==1?1000.ToString():vo.index==2?5000.ToString():10000.ToString();
		if (vo.gambleIndex<=0 && !vo.end) {
			bg.spriteName = "gambleShow";
			bgText.color = Utils.hexToColor("0064b1");
			numText.color = Utils.hexToColor("0064b1");
		}else{
			// The button whose index equals the placed gambleIndex shows as picked; e.g.
			// gambleIndex 2 marks option 2 and greys out the others.
			if (vo.gambleIndex.Equals(vo.index)) {
				bgText.color = Utils.hexToColor("bd4c00");
				numText.color = Utils.hexToColor("bd4c00");
				bg.spriteName = "gambleIn";
			}else{
				bg.spriteName = "gambleOut";
				bgText.color = Utils.hexToColor("3f3f3f");
				numText.color = Utils.hexToColor("3f3f3f");
			}
		}
	}
}
