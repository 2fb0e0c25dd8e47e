/*
 * Tracks the limited-time four-hero gift offer. It reads the gift id and diamond price from a
 * config value. It sets the offer's end time from countdowns in login, buy and notify messages,
 * and refreshes the gift view and index scene when that time changes.
 */
using System;
using protocol;
using UnityEngine;

public class FourHeroProxy : UIProxy<FourHeroView>
{
	public int costDiam;

	public int giftId;

	public long passTime;

	public FourHeroProxy()
	{
		init();
		MsgManager.Instance.addEventListener(protocol.MSG.FourHeroGiftBuy, onFourHeroGiftBuy);
		MsgManager.Instance.addEventListener(protocol.MSG.FourHeroGiftNotify, onFourHeroGiftNotify);
		MsgManager.Instance.addEventListener(protocol.MSG.Login, onLogin);
		// Config value 90 is comma-separated: field 0 is the gift id and field 2 the diamond cost.
		string stringValue = BaseData.VariableBaseMap[90].stringValue;
		string[] array = stringValue.Split(',');
		giftId = int.Parse(array[0]);
		costDiam = int.Parse(array[2]);
	}

	private void onFourHeroGiftBuy(GameEventArgs e)
	{
		FourHeroGiftBuyResponse fourHeroGiftBuyResponse = (e.data as Message).response.fourHeroGiftBuyResponse;
		// The end is stored as now plus countdown, so now 1000 with countdown 60 gives 1060, and
		// isInFourHero stays true until then.
		passTime = Proxy.timeProxy.getTimestampNow() + fourHeroGiftBuyResponse.countdown;
		Model.userVo.update(fourHeroGiftBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(fourHeroGiftBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		// After a purchase, the rewards are shown and the gift view closes if it is open.
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.hide();
		}
		if (View.indexSceneView.gameObject.activeInHierarchy)
		{
			View.indexSceneView.redrawFourHero();
		}
	}

	private void onFourHeroGiftNotify(GameEventArgs e)
	{
		FourHeroGiftNotifyResponse fourHeroGiftNotifyResponse = (e.data as Message).response.fourHeroGiftNotifyResponse;
		passTime = Proxy.timeProxy.getTimestampNow() + fourHeroGiftNotifyResponse.countdown;
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redraw();
		}
		if (View.indexSceneView.gameObject.activeInHierarchy)
		{
			View.indexSceneView.redrawFourHero();
		}
	}

	private void onLogin(GameEventArgs e)
	{
		LoginResponse loginResponse = (e.data as Message).response.loginResponse;
		passTime = Proxy.timeProxy.getTimestampNow() + loginResponse.fourHeroGiftCountdown;
	}

	public bool isInFourHero()
	{
		return passTime > Proxy.timeProxy.getTimestampNow();
	}
}
