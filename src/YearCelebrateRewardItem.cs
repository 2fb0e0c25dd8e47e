/*
 * Derives the claim state of one anniversary milestone reward and renders it. The view-model
 * compares its index with the server's takeIndex and takeStatus, and the renderer shows the
 * matching button. The get button sends AnniversaryDaysAward with no parameters, and the proxy
 * handles the reply. The other two buttons only show a text tip.
 */
using System;
using UnityEngine;
using protocol;

public class YearCelebrateRewardItemVo
{
	public string labName;
	public string box;
	public string labTip;
	public bool btnGet;
	public bool btnGeted;
	public bool btnCanotGet;
	public int index;

	public YearCelebrateRewardItemVo(int index)
	{
		this.index = index;
		AnniversaryInfoResponse vo = Proxy.yearCelebrateProxy.anniversaryInfoResponse;

		// Index 1 uses the "半" wording and the epic skin label; any other index uses "1" and the
		// legendary label.
		labTip = String.Format("游戏满{0}年", index == 1 ? "半" : "1");
		// Only the row where takeIndex equals index - 1 can be claimable or already claimed. For
		// index 2 with takeIndex 1, it is claimable if takeStatus is false and claimed if it is
		// true; every other row gets only btnCanotGet.
		btnGet = vo.takeIndex == index - 1 && !vo.takeStatus;
		btnCanotGet = !(vo.takeIndex == index - 1);
		btnGeted = vo.takeIndex == index - 1 && vo.takeStatus;
		labName = String.Format("随机{0}皮肤*1", index == 1 ? "史诗" : "传说");
		// The sprite name comes from the index, so index 2 shows "box2".
		box = String.Format("box{0}", index);

	}
}



public class YearCelebrateRewardItem : BaseItemRender
{
	public UISprite box;

	public UILabel labName;
	public UILabel labTip;
	
	public GameObject btnGet;
	public GameObject btnGeted;
	public GameObject btnCanotGet;

	private bool isInit = false;
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		// Binds the six public fields to children of the same names; this has to happen before the
		// click handlers below, which use the bound buttons.
		Utils.setUiItemWithSameName(this, new string[]{"btnGet", "btnGeted", "labTip", "box", "labName", "btnCanotGet"}, string.Empty);
		UIEventListener.Get(btnGet).onClick = onClickGet;
		UIEventListener.Get(btnGeted).onClick = onClickGeted;
		UIEventListener.Get(btnCanotGet).onClick = CanotGet;
	}

	private void onClickGet(GameObject go)
	{
		new BaseRqst(MSG.AnniversaryDaysAward).send();
	}

	private void onClickGeted(GameObject go)
	{
		Proxy.textTipProxy.addText("该奖励已领取！");
	}

	private void CanotGet(GameObject go)
	{
		Proxy.textTipProxy.addText("不可领取！");
	}

	private void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		YearCelebrateRewardItemVo vo = data as YearCelebrateRewardItemVo;
		if (null == vo)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
			btnGet.SetActive(vo.btnGet);
			btnGeted.SetActive(vo.btnGeted);
			btnCanotGet.SetActive(vo.btnCanotGet);
			labTip.text = vo.labTip;
			box.spriteName = vo.box;
			labName.text = vo.labName;
		}

	}


}
