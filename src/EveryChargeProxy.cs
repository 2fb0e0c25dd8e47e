/*
 * Keeps the latest every-charge info from the server and opens or refreshes EveryChargeView.
 * Because the view destroys itself on hide, each handler checks for null before touching it.
 */
using protocol;

public class EveryChargeProxy : UIProxy<EveryChargeView>
{
    public EveryChargeInfoResponse everyChargeInfoResponse;
	
    public EveryChargeProxy()
    {
		// Listeners are registered in the constructor, after calling base.init directly.
		base.init();
        MsgManager.Instance.addEventListener(MSG.EveryChargeInfo, onEveryChargeInfo);
        MsgManager.Instance.addEventListener(MSG.EveryChargeAward, onEveryChargeAward);
        MsgManager.Instance.addEventListener(MSG.Recharge, onRecharge);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
	}

    void onEveryChargeInfo(GameEventArgs e)
    {
        everyChargeInfoResponse = (e.data as Message).response.everyChargeInfoResponse;
        // An info response refreshes the open view, or opens it if closed, so sending the info
        // request is how the view is opened.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
        else
        {
            show();
        }
    }

    void onEveryChargeAward(GameEventArgs e)
    {
        var res = (e.data as Message).response.everyChargeAwardResponse;
        Model.userVo.update(res.commonUpdate);
        Proxy.rewardTipProxy.updateReward(res.commonUpdate);
        Proxy.rewardTipProxy.show();
        // The award response carries fresh info, so the rows redraw without a new request.
        everyChargeInfoResponse = res.info;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }

    void onRecharge(GameEventArgs e)
    {
        // Recharges and feature-time changes re-request info only while the view is open.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            (new BaseRqst(MSG.EveryChargeInfo)).send();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY feature_TIME_KEY = (FEATURE_TIME_KEY)e.data;
        // Only the EVERY_CHARGE_ACTION feature key is handled.
        if(feature_TIME_KEY != FEATURE_TIME_KEY.EVERY_CHARGE_ACTION)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            (new BaseRqst(MSG.EveryChargeInfo)).send();
        }
    }
}
