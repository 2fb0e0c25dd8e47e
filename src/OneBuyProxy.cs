/*
 * Keeps the state of the once-a-day purchase for OneBuyView. It listens for two server messages
 * and stores the returned num from each. When the info message arrives it opens the view, and
 * after a buy it refreshes the view.
 */
using protocol;
using UnityEngine;
public class OneBuyProxy : UIProxy<OneBuyView>
{
	/// <summary>
	/// 今天是否已购买（0:不可购买，大于0:可购买）
	/// </summary>
	public int num;

	public OneBuyProxy()
		: base()
	{
		init();

		MsgManager.Instance.addEventListener(MSG.OnePayInfo, onOnePayInfo);
		MsgManager.Instance.addEventListener(MSG.OnePayBuy, onOnePayBuy);
	}

	private void onOnePayInfo(GameEventArgs e)
	{
		OnePayInfoResponse response = (e.data as Message).response.onePayInfoResponse;
		num = response.num;
		show();
	}

	private void onOnePayBuy(GameEventArgs e)
	{
		OnePayBuyResponse response = (e.data as Message).response.onePayBuyResponse;
		num = response.num;
		Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show();
		// The buy reply can arrive when the view doesn't exist or is hidden, so the view is
		// redrawn only when it is present and active.
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redraw();
		}
	}
}
