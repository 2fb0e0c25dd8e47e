/*
 * Holds the VALENTINE_DAY activity state shared with ValentineDayLayer: specialValue, the task
 * records keyed by id, the isDrawing flag and the total that the progress bar divides by. It
 * subscribes to server messages and game events once, in its constructor. These message ids also
 * serve other activities, so each handler reads the request last sent for that message from
 * NetManager and returns early unless its featureTimeKey is VALENTINE_DAY. The handlers update the
 * user model and reward tips first, then touch the view only when it exists and is active in the
 * hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ValentineDayProxy : UIProxy<ValentineDayLayer> {

    public int specialValue = 0;
    public int TotalValue = 0;

    /// <summary>
    /// Filled only by onEventDataInfo, with keys 26001 through 26004; the view's indexer lookups
    /// depend on that reply having arrived.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    /// <summary>
    /// Set by the view while the wheel rolls, and read by its close and draw buttons.
    /// </summary>
    public bool isDrawing = false;

    public List<string> probabilityArr;

	public ValentineDayProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);

        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        //公告
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        //总分
        this.TotalValue = BaseData.DropBaseMap[208].SpecialParam;

        // Built once at construction from drop type 26; the view's probability button shows it.
        probabilityArr = Utils.getDropProbabilityStrArr(26);
	}

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.VALENTINE_DAY)
        {
            return;
        }
        specialValue = response.specialValue;
        Model.userVo.updateFinal(response.commonItemList);
        // Missing tasks get a zeroed record, so every id in the range exists afterwards; for
        // example, a reply holding only 26001 still yields four entries.
        for (int i = 26001; i <= 26004; i++)
        {
            CommonEventTask vo = response.list.Find(task => { return task.id == i; });
            if (vo == null)
            {
                vo = new CommonEventTask();
                vo.id = i;
                vo.conNum = 0;
                vo.takeNum = 0;
            }
            list[i] = vo;
        }

        // Called only after the list is filled, because the view reads list entries while showing.
        show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.VALENTINE_DAY)
        {
            return;
        }

        // Counts the claim locally instead of waiting for new task data; the id comes from the
        // stored request.
        this.list[request.taskId].takeNum++;

        //增加发放的道具
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateGetBtnStatus();
            view.redrawCost();

            view.updateGetRedPoint();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.VALENTINE_DAY)
        {
            return;
        }

		Model.userVo.update(response.commonUpdate);
        // The gain is the difference from the value held before this draw: 40 before and 52 now
        // gives 12. specialValue is updated right after, so the next draw measures from 52.
        int addValue = response.specialValue - specialValue;
        specialValue = response.specialValue;
        // Ten-draws skip the wheel: the slow tip opens at once and its callback adds the gain.
        // Single draws only load the normal tip here; the view's onRollEnd opens it, and its
        // callback adds the gain.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            Proxy.slowRewardTipProxy.show();
            Proxy.slowRewardTipProxy.callback = delegate ()
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                }
            };
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.callback = delegate ()
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                }
            };
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (!request.multi)
            {
                // Only single draws animate the wheel; the id is passed on raised by one.
                view.showDraw(response.drawId + 1);
            }
            view.redrawCost(); 

            view.updateGetRedPoint();
        }
    }

    private void onFeatureTime(GameEventArgs e)
	{
		FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.VALENTINE_DAY)
		{
			return;
		}
        if (view != null && view.gameObject.activeInHierarchy)
		{
            // Fetches data again only while the screen is open; the reply goes through
            // onEventDataInfo.
            new EventDataInfoRqst(FEATURE_TIME_KEY.VALENTINE_DAY).send();
		}
	}

    private void onEventNoticeLog(GameEventArgs e)
    {
        protocol.EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;

        protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.VALENTINE_DAY)
        {
            return;
        }

        // Logs are dropped when the notice panel is not active.
        if (view != null && view.ValentineDayHornPanel.gameObject.activeInHierarchy)
        {
            view.ValentineDayHornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawCost();
        }
    }
}
