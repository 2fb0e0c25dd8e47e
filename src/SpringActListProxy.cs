/*
 * Holds client state for the New Year list activity and opens and refreshes its window. The
 * constructor subscribes to server event-data and task-take replies and to feature-time and
 * exchange-finished events. It also copies the sign-in table into a list sorted by Id and builds
 * the probability text. An event-data reply for this activity updates items, stores tasks 19001
 * and 19002, then shows the window. A task-take reply bumps the local take count and refreshes the
 * window if it is visible.
 */
using System.Collections.Generic;
using protocol;
public class SpringActListProxy : UIProxy<SpringActListLayer>
{
    /// <summary>
    /// Keyed by task id; onEventDataInfo writes only keys 19001 and 19002.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
	public List<NewYearSignBaseVo> NewYearSignBaseArr = new List<NewYearSignBaseVo>();
	public List<string> probabilityArr;

    public SpringActListProxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

		foreach (KeyValuePair<int,NewYearSignBaseVo> kvp in BaseData.NewYearSignBaseMap)
		{
			NewYearSignBaseArr.Add(kvp.Value);
		}
		
		// Ascending Id order, which SpringActListLayer walks in sequence to build its cells.
		NewYearSignBaseArr.Sort(delegate(NewYearSignBaseVo vo, NewYearSignBaseVo baseVo) 
		{
			return vo.Id.CompareTo(baseVo.Id);
		});
		
		probabilityArr = Utils.getGiftProbabilityStrArrByEventTaskId(new List<int>() { 19001 });
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse rep = (e.data as Message).response.eventDataInfoResponse;
        // The activity key is read from the last request sent under this message id, and replies
        // for any other activity are ignored.
        EventDataInfoRequest req = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (req.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST)
        {
            return;
        }
        
        Model.userVo.updateFinal(rep.commonItemList);
		
		// Tasks absent from the reply are stored with zero counts, so the layer's lookup of 19001
		// succeeds.
		for (int i = 19001; i <= 19002; i++)
		{
			CommonEventTask materialCom = rep.list.Find(
				delegate(CommonEventTask a)
				{
					return a.id == i;
				}
			);
			if (materialCom == null)
			{
				materialCom = new CommonEventTask();
				materialCom.id = i;
				materialCom.conNum = 0;
				materialCom.takeNum = 0;
			}
			list[i] = materialCom;
		}

        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse rep = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest req = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (req.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST)
        {
            return;
        }
        // Counts the take locally instead of refetching; the indexer throws for a task id not
        // stored by onEventDataInfo.
        list[req.taskId].takeNum++;

        Model.userVo.update(rep.commonUpdate);

        Proxy.rewardTipProxy.updateReward(rep.commonUpdate);
        Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.updateActListView();
			view.updateExchangeRedPoint();
		}
    }
    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY time = (FEATURE_TIME_KEY)e.data;
        if (time != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST)
        {
            return;
        }
        // Refetches only while the window is visible; the reply then calls show again.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST).send();
        }
    }
	
	void onExchange(GameEventArgs e)
	{
		// Refreshes only when the exchange panel itself is open.
		if (view != null && view.SpringActListExchangePanel != null && view.SpringActListExchangePanel.gameObject.activeInHierarchy)
		{
			view.SpringActListExchangePanel.show();
			view.updateExchangeRedPoint();
		}
	}
}
