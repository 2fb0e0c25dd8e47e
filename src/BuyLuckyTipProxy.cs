/*
 * Holds the state for the hero and skin draw panel and keeps it in step with server messages. The
 * info response sets the cost, the remaining draw count and the reward list for each type, then
 * redraws the view. The award response applies the update to the user, shows the reward tip,
 * lowers the count for the type in costType, and redraws. The award response is never checked for
 * its type, so the view must set costType before sending the award request. A feature-time event
 * for this feature asks for fresh info, but only while the view is active.
 */
using System.Collections.Generic;
using protocol;
public class BuyLuckyTipProxy : UIProxy<BuyLuckyTipView>
{
    public COST_SURPRISES_TYPE costType;
    public List<CommonCostSurprisesInfo> costSruprisesInfoList = new List<CommonCostSurprisesInfo>();
    public List<CommonItem> heroList = new List<CommonItem>();
    public List<CommonItem> skinList = new List<CommonItem>();

    public int skinCost;
    public int heroCost;

    public int skinTime;
    public int heroTime;
    /// <summary>
    /// All three listeners call into view, so they rely on the view existing once events start
    /// arriving.
    /// </summary>
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.CostSurprisesAward, onCostSurpriseAward);
        MsgManager.Instance.addEventListener(MSG.CostSurprisesInfo, onCostSurprisesInfo);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
    }

    private void onCostSurprisesInfo(GameEventArgs e)
    {
        CostSurprisesInfoResponse rqst = (e.data as Message).response.costSurprisesInfoResponse;
        costSruprisesInfoList = new List<CommonCostSurprisesInfo>(rqst.commonCostSurprisesInfo);

        // An empty list changes nothing here, but the view is still redrawn with the values it
        // already held.
        if (costSruprisesInfoList.Count > 0)
        {
            // Each type is looked up on its own. A type missing from the response keeps its
            // previous cost, count and item list.
            if (costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.SKIN_TYPE) != null)
            {
                skinCost = costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.SKIN_TYPE).cost;
                skinTime = costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.SKIN_TYPE).times;
                skinList = new List<CommonItem>(costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.SKIN_TYPE).itemList);
            }

            if (costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.HERO_TYPE) != null)
            {
                heroCost = costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.HERO_TYPE).cost;
                heroTime = costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.HERO_TYPE).times;
                heroList = new List<CommonItem>(costSruprisesInfoList.Find(x => x.type == COST_SURPRISES_TYPE.HERO_TYPE).itemList);
            }
        }
        view.redraw();
    }

    private void onCostSurpriseAward(GameEventArgs e)
    {
        CostSurprisesAwardResponse rqst = (e.data as Message).response.costSurprisesAwardResponse;
        Model.userVo.update(rqst.commonUpdate);
        Proxy.rewardTipProxy.updateReward(rqst.commonUpdate);
        Proxy.rewardTipProxy.show();
        // This is a local decrement that is not read back from the response; the next info
        // response overwrites it. When costType matches neither type, both counts stay as they
        // are.
        if (costType == COST_SURPRISES_TYPE.HERO_TYPE)
            heroTime--;
        else if (costType == COST_SURPRISES_TYPE.SKIN_TYPE)
            skinTime--;
        view.redraw();
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        // Feature-time events for other features are ignored.
        if (key != FEATURE_TIME_KEY.COST_SURPRISES)
        {
            return;
        }

        if (view.gameObject.activeInHierarchy)
            new BaseRqst(protocol.MSG.CostSurprisesInfo).send();
    }


}
