/*
 * Keeps the anniversary event's server state. It listens for the info, days-award and draw-award
 * messages and for the FeatureTime event. It stores the latest AnniversaryInfoResponse, which the
 * item view-models read, and applies reward updates to the user model. The view is refreshed only
 * while it is active in the hierarchy. showIndex is read by YearCelebrateDrawItemVo to mark the
 * highlighted lottery row.
 */
using UnityEngine;
using protocol;

public class YearCelebrateProxy : UIProxy<YearCelebrateView>
{
	public AnniversaryInfoResponse anniversaryInfoResponse;
	public int showIndex = 0;

    public YearCelebrateProxy()
    {
        base.init();
		MsgManager.Instance.addEventListener(MSG.AnniversaryInfo, new VelvitroEvent(onAnniversaryInfo),0);
		MsgManager.Instance.addEventListener(MSG.AnniversaryDaysAward, new VelvitroEvent(onAnniversaryDaysAward),0);
		MsgManager.Instance.addEventListener(MSG.AnniversaryDrawAward, new VelvitroEvent(onAnniversaryDrawAward),0);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime),0);
	}

	private void onAnniversaryInfo(GameEventArgs e)
	{
		anniversaryInfoResponse = (e.data as Message).response.anniversaryInfoResponse;
		// Each info response opens the view, so requesting AnniversaryInfo both refreshes the data
		// and shows the screen.
		show();
	}

	private void onAnniversaryDaysAward(GameEventArgs e)
	{
		AnniversaryDaysAwardResponse data = (e.data as Message).response.anniversaryDaysAwardResponse;
		Model.userVo.update(data.commonUpdate);
		Proxy.rewardTipProxy.updateReward(data.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redraw();
		}
		if (view != null && view.gameObject.activeInHierarchy)
		{
			// Asks for fresh info after a claim so that the takeIndex and takeStatus the reward
			// rows depend on get updated.
			new BaseRqst(MSG.AnniversaryInfo).send();
		}
	}

	private void onAnniversaryDrawAward(GameEventArgs e)
	{
		AnniversaryDrawAwardResponse data = (e.data as Message).response.anniversaryDrawAwardResponse;
		Model.userVo.update(data.commonUpdate);
		Proxy.rewardTipProxy.updateReward(data.commonUpdate);
		// Only drawNum is patched in place, so anniversaryInfoResponse must already hold an info
		// response when a draw result arrives.
		anniversaryInfoResponse.drawNum = data.drawNum;
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redrawRemain();
			view.startDraw(data.drawId);
		}
	}

    private void onFeatureTime(GameEventArgs e)
	{
        FEATURE_TIME_KEY type = (FEATURE_TIME_KEY)e.data;
		// FeatureTime fires for every feature; only ANNIVERSARY changes trigger a refresh.
		if (type != FEATURE_TIME_KEY.ANNIVERSARY)
		{
			return;
		}

		if (view != null && view.gameObject.activeInHierarchy)
		{
			new BaseRqst(MSG.AnniversaryInfo).send();
		}
	}
}
